/*
 * Reads identity, address and photo fields from a card object into strings kept by one instance,
 * then derives the holder's age and three flags from them. The constructor does all the work. It
 * copies the fields, parses the birth date to get the age, and then uses that age together with
 * the document type to choose the kids flag or the full-eID flag. The city flag reads the stored
 * address municipality, so it is set after that field. The properties only hand back what the
 * constructor stored.
 */
using System;
using EIDNative;
using System.Drawing;
using System.Globalization;

namespace ObveTia
{
    public class CbeCardInfoSaver
    {
        /// <summary>
        /// Inclusive age range, in whole years, in which a standard eID card is treated like a kids
        /// card; ages 12 and 17 both count.
        /// </summary>
        const int mDefaulteID_Kids_Age_Min = 12;
        const int mDefaulteID_Kids_Age_Max = 17;
        string mFirstName, mLastName, mAddres, mPostalCode, mBirdthDate, mCardNumber, mChipNumber, mUserMaxValid, mNNumber;
        string mLocationBirdth, mLocationCityOfIssue, mLocationCityOfAddress;
        bool mUserIsKids = false;
        bool mUserIsFullEid = false;
        bool mUserIsOnlySintNiklaas = false;  //True if user is only licensed for Sint Niklaas
        Image mImage;
        int mAge;

        public CbeCardInfoSaver(EIDCard mSourceObject)
        {
            // The two given names are joined with one space, so an empty or null second name
            // leaves a trailing space.
            mFirstName = mSourceObject.Identity.FirstName1 + " " + mSourceObject.Identity.FirstName2;
            mLastName = mSourceObject.Identity.Surname;
            mBirdthDate = CardDate.ToShortDateString(mSourceObject.Identity.BirthDate);
            mCardNumber = mSourceObject.Identity.CardNumber;
            mChipNumber = mSourceObject.Identity.ChipNumber;
            mAddres = mSourceObject.Address.Street;
            mPostalCode = mSourceObject.Address.Zip.ToString();
            mNNumber = mSourceObject.Identity.NationalNumber;
            // mImage stays null when ReadPicture returns false, so CurrentCardImage can return
            // null.
            if (mSourceObject.ReadPicture()) { mImage = mSourceObject.Picture; }

            mLocationBirdth = mSourceObject.Identity.BirthLocation;
            mLocationCityOfIssue = mSourceObject.Identity.Municipality;
            mLocationCityOfAddress = mSourceObject.Address.Municipality;

            // The raw birth date must be exactly yyyyMMdd, or ParseExact throws and the
            // constructor fails. The age has to be computed here because the kids check below
            // reads it.
            DateTime AgeBirthday = DateTime.ParseExact(mSourceObject.Identity.BirthDate, "yyyyMMdd", CultureInfo.InvariantCulture);
            mAge = CalculateAgeCorrect(AgeBirthday, DateTime.Today);


            if (mSourceObject.Identity.DocumentType == 4 || mSourceObject.Identity.DocumentType == DocumentType.BELGIAN_KIDS_EID) {
                mUserIsKids = true;
            }
            //An eID card of a user in the kids age range counts as kids
            if (mSourceObject.Identity.DocumentType == DocumentType.BELGIAN_EID && mSourceObject.IsEIDCard() && (mAge >= mDefaulteID_Kids_Age_Min && mAge <= mDefaulteID_Kids_Age_Max)) {
                mUserIsKids = true;
            } else {
                //If not kids, check for ID-CARD
                if (mSourceObject.Identity.DocumentType == DocumentType.BELGIAN_EID && mSourceObject.IsEIDCard()) {
                    mUserIsFullEid = true;
                }
            }
            //Check if user is only liscensed for SintNiklaas
            mUserIsOnlySintNiklaas = CheckForCity("sint-niklaas");
            //Check date valid
            mUserMaxValid = CardDate.ToShortDateString(mSourceObject.Identity.ValidityDateEnd);
        }

        #region "Preview"

        public Image CurrentCardImage {
            get { return mImage; }
        }

        #endregion

        #region "Properties EID"

        public string ChipNumber {
            get { return mChipNumber; }
        }
        public string FirstName {
            get { return mFirstName; }
        }
        public string LastName {
            get { return mLastName; }
        }
        public string CardNumber {
            get { return mCardNumber; }
        }
        public string NationalNumber {
            get { return mNNumber; }
        }
        public string Bithday {
            get { return mBirdthDate; }
        }
        public string Address {
            get { return mAddres; }
        }
        public string PostalCode {
            get { return mPostalCode; }
        }
        public string LocationBirdth {
            get { return mLocationBirdth; }
        }
        public string LocationCityOfIssue {
            get { return mLocationCityOfIssue; }
        }
        public string LocationCityOfAddress {
            get { return mLocationCityOfAddress; }
        }
        public bool IsKidsId {
            get { return this.mUserIsKids; }
        }
        public bool IseIDCard {
            get { return this.mUserIsFullEid; }
        }
        public bool IsOnlyCityLicense {
            get { return this.mUserIsOnlySintNiklaas; }
        }
        public string IsValidUntil {
            get { return this.mUserMaxValid; }
        }
        public int Age {
            get { return this.mAge; }
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Calculate current age of user by giving birthday
        /// </summary>
        /// <returns>Age in years</returns>
        public int CalculateAgeCorrect(DateTime birthDate, DateTime now) {
            int Age = now.Year - birthDate.Year;
            if (now.Month < birthDate.Month || (now.Month == birthDate.Month && now.Day < birthDate.Day))
                Age--;
            return Age;
        }
        /// <summary>
        /// Function to check if the city of the address contains the given city
        /// </summary>
        public bool CheckForCity(string citytocheck) {
            // Only the stored municipality is lowercased, so the argument must already be
            // lowercase to match.
            return mLocationCityOfAddress.ToLower().Contains(citytocheck);
        }
        
        #endregion
    }
}
