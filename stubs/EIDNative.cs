// Stand-in for the Belgian eID middleware's .NET wrapper (EIDNative) and the card reader, a device.
// The reader is a card file: the environment variable EID_CARD holds its path, and a card is in
// the reader while that file exists. The file has one Name=value a line: the names of Identity and
// Address (a name that both have sets both) and Pin.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;

namespace EIDNative
{
    public static class DocumentType
    {
        public const int BELGIAN_EID = 1;
        public const int BELGIAN_KIDS_EID = 6;
    }

    public static class CardDate
    {
        /// <summary>
        /// Turns a card date (yyyyMMdd) into dd/MM/yyyy.
        /// </summary>
        public static string ToShortDateString(string cardDate)
        {
            return DateTime.ParseExact(cardDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }

    public class Identity
    {
        public string FirstName1 { get; set; } = "";
        public string FirstName2 { get; set; } = "";
        public string Surname { get; set; } = "";
        public string BirthDate { get; set; } = "";
        public string ValidityDateEnd { get; set; } = "";
        public string CardNumber { get; set; } = "";
        public string ChipNumber { get; set; } = "";
        public string NationalNumber { get; set; } = "";
        public string BirthLocation { get; set; } = "";
        public string Municipality { get; set; } = "";
        public int DocumentType { get; set; }
    }

    public class Address
    {
        public string Street { get; set; } = "";
        public string Zip { get; set; } = "";
        public string Municipality { get; set; } = "";
    }

    public class EIDErrorEventArgs : EventArgs
    {
        public EIDErrorEventArgs(int error)
        {
            Error = error;
        }

        public int Error { get; private set; }
    }

    public class EIDCard
    {
        private Timer mWatcher;
        private bool mCardIn = false;
        private bool mRead = false;
        private string mPin = "";

        public Identity Identity { get; private set; } = new Identity();
        public Address Address { get; private set; } = new Address();
        public Image Picture { get; private set; }

        public event EventHandler CardInvalid;
        public event EventHandler CardInserted;
        public event EventHandler CardRemoved;
        public event EventHandler CardActivated;
        public event EventHandler CardWaiting;
        public event EventHandler<EIDErrorEventArgs> CardError;

        private static string CardFile
        {
            get { return Environment.GetEnvironmentVariable("EID_CARD"); }
        }

        public static string[] ListReaders()
        {
            if (string.IsNullOrEmpty(CardFile))
            {
                return null;
            }
            return new string[] { "Card file reader (" + CardFile + ")" };
        }

        public static string GetErrorStr(int code)
        {
            return "eID error 0x" + code.ToString("X8");
        }

        public void InitReader()
        {
            if (string.IsNullOrEmpty(CardFile))
            {
                throw new Exception("EID reader library is missing");
            }
            if (mWatcher != null)
            {
                mWatcher.Dispose();
            }
            Watch(true);
            mWatcher = new Timer(state => Watch(false), null, 500, 500);
        }

        /// <summary>
        /// Raises CardInserted when a card is in and was not before (or always, at the first look),
        /// and CardRemoved when it goes.
        /// </summary>
        private void Watch(bool firstLook)
        {
            string file = CardFile;
            bool cardIn = !string.IsNullOrEmpty(file) && File.Exists(file);
            bool wasIn = mCardIn;
            mCardIn = cardIn;
            if (cardIn && (firstLook || !wasIn))
            {
                CardInserted?.Invoke(this, EventArgs.Empty);
            }
            else if (!cardIn && wasIn)
            {
                CardRemoved?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool ReadId()
        {
            string file = CardFile;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return false;
            }
            Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                int split = line.IndexOf('=');
                if (split < 0)
                {
                    continue;
                }
                string name = line.Substring(0, split).Trim();
                string value = line.Substring(split + 1).Trim();
                if (name == "Pin")
                {
                    mPin = value;
                }
                foreach (object part in new object[] { Identity, Address })
                {
                    var property = part.GetType().GetProperty(name);
                    if (property != null)
                    {
                        property.SetValue(part, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
            }
            mRead = true;
            return true;
        }

        public void Clear()
        {
            Identity = new Identity();
            Address = new Address();
            Picture = null;
            mPin = "";
            mRead = false;
        }

        public bool IsEIDCard()
        {
            return mRead;
        }

        public bool VerifyPin(string pin)
        {
            // The PIN is only compared with the card file's Pin line here, so a wrong PIN costs
            // nothing; a real eID card checks the PIN on its chip and counts failed tries.
            return mRead && pin == mPin;
        }

        public bool ReadPicture()
        {
            // The picture is a blank 140 by 200 bitmap in this stub, not the photo stored on the
            // card, and reading it never fails.
            Picture = new Bitmap(140, 200);
            return true;
        }
    }
}
