/*
 * Reads a child's identity card, checks it against a remote service and, where needed, a parent's
 * card, then asks for a PIN, all through modal dialogs. PrepareSystemForAction must run first: it
 * fills the reader list and hooks the card events whose insert and remove handlers keep
 * mIdCardInserted current, and GetDataForMivinixMSN waits on that flag. GetDataForMivinixMSN then
 * reads the card, turns away adult cards, pings the service, registers unknown cards, and may
 * require a parent card through RegisterValidWithParentId or through the age check. It then
 * verifies a PIN on whichever card was read last. Results are left in ChildInfo, ParentInfo,
 * ChildAccesViaParent and eID_FailedRead, and closeEidReader unhooks the events.
 */
using System;
using System.Collections.Generic;
using EIDNative;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using MivinixServices;


namespace ObveTia
{
    class CbeIDInterface
    {

        /// <summary>
        /// One card object serves both the child and the parent reads; each new read starts with
        /// Clear and InitReader, so after a parent read it holds the parent's data and VerifyPin
        /// checks against that card.
        /// </summary>
        private EIDCard mEidCard = new EIDCard();
        /// <summary>
        /// Result of GetDataForMivinixMSN; it is reset to false at the start of each call and set
        /// to true only at its very end, so every early return yields false.
        /// </summary>
        private bool mBoolOk = false;
        private bool mSetup = false;
        /// <summary>
        /// Set and cleared only by the CardInserted and CardRemoved handlers; it stays false until
        /// PrepareSystemForAction has hooked them.
        /// </summary>
        private bool mIdCardInserted = false;
        /// <summary>
        /// Age threshold: a child of this age or older gives their own PIN, while a younger child,
        /// e.g. 5, needs a parent card and gets ChildAccesViaParent set.
        /// </summary>
        private const int mDefaultAge = 6;
        private const int mDefaulteID_Kids_Age_Min = 12;
        /// <summary>
        /// RegisterValidWithParentId accepts a card as a parent's only when the holder's age is
        /// above this value, so 18 passes and 17 makes the loop ask again.
        /// </summary>
        private const int mDefaulteID_Kids_Age_Max = 17;
        private bool mAccesViaParent = false;

        private ComboBox mComboBocReaders;
        private String mProtocollFile = "";
        private static  MivinixEidServices mSecurityProtocol = null;
        private Image mUserImage;

        /// <summary>
        /// Prompt text passed from the card-selection steps to the PIN dialog; it is cleared before
        /// each parent search so a stale name is not shown.
        /// </summary>
        private String mCaptionPinToUse;
        /// <summary>
        /// Set when a read fails or yields an empty first name; callers read it through
        /// eID_FailedRead.
        /// </summary>
        private bool mFailedToOpenCard = false;
        private CbeCardInfoSaver mParentInfo;
        private CbeCardInfoSaver mChildInfo;
        
        #region Public Properties
        public String ProtocolFile
        {
            get { return mProtocollFile;  } 
            set { mProtocollFile = value; }
        }

        public static MivinixEidServices SecurityProtocol
        {
            get {return mSecurityProtocol; }
        }

        /// <summary>
        /// Null until a parent card has been read by this instance.
        /// </summary>
        public CbeCardInfoSaver ParentInfo
        {
            get
            {
                if (mParentInfo != null)
                {
                    return mParentInfo;
                }
                else
                {
                    return null;
                }              
            }
        }

        /// <summary>
        /// Set in GetDataForMivinixMSN once the card turns out not to be an adult card; null before
        /// that.
        /// </summary>
        public CbeCardInfoSaver ChildInfo
        {
            get
            {
                if (mChildInfo != null)
                {
                    return mChildInfo;
                }
                else
                {
                    return null;
                }      
            }
        }

        /// <summary>
        /// Reflects the age decision of the last GetDataForMivinixMSN call that reached the PIN
        /// dialog.
        /// </summary>
        public Boolean ChildAccesViaParent
        {
            get
            {
                return mAccesViaParent ;
            }
        }

        public Boolean eID_FailedRead
        {
            get
            {
                return mFailedToOpenCard;
            }
        }

        public ComboBox ComboReader
        {
            set { mComboBocReaders = value; }
            get{return mComboBocReaders;}
        }

        /// <summary>
        /// Only used when plugin needs to read id directly
        /// </summary>
        public EIDCard PublicEidReader
        {
            get { return mEidCard; }
        }
        
        #endregion

        #region Private methodes

        /// <summary>
        /// Shows the not-registered notice for the given name and returns true when the user
        /// cancels it, which makes GetDataForMivinixMSN stop.
        /// </summary>
        private bool RegisterCancel(String sNameToUse)
        {
            FrmMivinixMessage frm = new FrmMivinixMessage( MessageActions.CardNotReg,  sNameToUse , true); //child
            frm.ShowDialog();                
            return frm.ActionCanceld;
        }

        /// <summary>
        /// Opens the account form for the child. On cancel it shows the registration-stopped notice
        /// and returns true so the caller aborts; otherwise it returns false.
        /// </summary>
        private bool RegisterStarterCancel(String sNameToUse, CbeCardInfoSaver ChildInfoToUse,  MivinixEidServices MyProtcol)
        {
            FrmMivinixAccount frm = new FrmMivinixAccount(ChildInfoToUse, MyProtcol);
            frm.ShowDialog();

            if (frm.ActionCanceld)
            {
                //new form                
                FrmMivinixMessage frmMessage = new FrmMivinixMessage( MessageActions.CardRegisterStopped, sNameToUse ,  false); //child
                frmMessage.ShowDialog();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tells the user that the inserted card is an adult card; GetDataForMivinixMSN returns
        /// false right after.
        /// </summary>
        private void RegisterPreCheckNoKidsID(String sNameChild)
        {
            FrmMivinixMessage frm = new FrmMivinixMessage(MessageActions.CardIsAdult,sNameChild,false);
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns true at once if a card is already flagged as inserted. Otherwise it shows the
        /// waiting dialog again and again until the CardInserted handler sets the flag, and returns
        /// false when the user cancels. The flag is only checked again after each dialog closes.
        /// </summary>
        private bool RegisterPreCheckWaitBeforeContinue()
        {
            bool bCanceled = false;

            while (!mIdCardInserted)
            {
                FrmMivinixMessage frmMessage = new FrmMivinixMessage(MessageActions.CardEidWaiting,"",true); //child
                frmMessage.ShowDialog();
                bCanceled = frmMessage.ActionCanceld;
                frmMessage.Dispose();
                frmMessage = null;

                if (bCanceled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keeps asking for a parent card until a qualifying one is read or the user cancels, then
        /// asks that holder's PIN and verifies it on the card just read. Returns true only on a
        /// correct PIN; mParentInfo is left pointing at the last kids-type card read, even one
        /// rejected for age.
        /// </summary>
        private bool RegisterValidWithParentId()
        {
            bool mResultChek = false;
            bool bIsSucces = false;

            while (!bIsSucces)
            {
                mCaptionPinToUse = "";
                FrmMivinixMessage frm = new FrmMivinixMessage(MessageActions.CardNotActivated, mChildInfo.FirstName + " " + mChildInfo.LastName, true);
                frm.ShowDialog();

                if (frm.ActionCanceld)
                {
                    return bIsSucces;
                }

                // Clear and InitReader reset the reader so the newly inserted card is read instead
                // of the child's earlier data.
                mEidCard.Clear();
                mEidCard.InitReader();
                mResultChek = mEidCard.ReadId();

                // A card reported as this document type leads to the install prompt and ends the
                // method with false, whether or not the setup file exists.
                if( mEidCard.Identity.DocumentType == DocumentType.BELGIAN_EID  )
                {
                   System.Windows.Forms.MessageBox.Show("Er werd een fout gevonden, u dient eerst de belgium eID software te installeren, klik op 'ok' om de installatie te starten.", "Eltavo eID Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                   String mSetupPath = System.Windows.Forms.Application.StartupPath + @"\SetupBelgiumEid.exe";
                  
                   if (!System.IO.File.Exists(mSetupPath))
                    {
                       FrmMivinixMessage s_frm = new FrmMivinixMessage(MessageActions.CardSetupNotFound, "", false);
                       s_frm.ShowDialog();
                       return false;
                    }
                   Process.Start(mSetupPath);                 
                   return false;
                }

                // Any other document type leaves bIsSucces false, so the loop prompts again.
                if (mEidCard.Identity.DocumentType == DocumentType.BELGIAN_KIDS_EID  )
                {
                    mParentInfo = new CbeCardInfoSaver(mEidCard);

                    if (mParentInfo.Age > mDefaulteID_Kids_Age_Max)
                    {
                        //Ok now we get the pincode of the found card!
                        mCaptionPinToUse = mParentInfo.FirstName + " " + mParentInfo.LastName + " geef uw pincode op:";
                        bIsSucces = true;
                    }
                    else
                    {
                        bIsSucces = false;
                    }
                }
            }

            if (!bIsSucces)
            {
                return false;
            }

            FrmInputPincode pin = new FrmInputPincode(mCaptionPinToUse);
            pin.ShowDialog();

            if (pin.HasCancel)
            {
                return false;
            }

            // A wrong PIN returns false after the warning; there is no retry here, and the caller
            // returns false in turn.
            if (mEidCard.VerifyPin(pin.RecievedPincode))
            {
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Pincode is onjuist, opgelet na 3 maal is je eID geblokkeerd", "eID PIN Check Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// show an extra info you can't answer on th message because time is to short
        /// </summary>
        /// <param name="MyMessageToView"></param>
        public static void ShowExtraInfo(NotifyIcon Obj_notifyicon, String MyMessageToView)
        {
            // Shows a non-blocking balloon on the given tray icon, used for progress hints while
            // dialogs and card reads run.
            Obj_notifyicon.BalloonTipText = MyMessageToView;
            Obj_notifyicon.BalloonTipTitle = "Mivinix SE Chat for kids-id";
            Obj_notifyicon.ShowBalloonTip(3);
        }

        public bool GetDataForMivinixMSN(NotifyIcon Obj_notifyicon)
        {
            bool bSucces = false;
            mBoolOk = false;

            // Without a configured protocol file no service object can be built, so nothing is
            // read.
            if (string.IsNullOrEmpty(mProtocollFile))
            {
                return false;
            }

            // Clear comes before InitReader so data from an earlier call is not reused.
            mEidCard.Clear();
            try
            {
                mEidCard.InitReader();
            }
            catch (Exception ex)
            {
                if (ex.Message != null)
                {
                    // Only this exact message, compared case-insensitively, triggers the setup
                    // path; any other message is shown as it is and the call returns false.
                    if (ex.Message.ToLower() == "EID reader library is missing".ToLower())
                    {
                        System.Windows.Forms.MessageBox.Show("U dient eerst de belgium eID software te installeren, klik op 'ok' om de installatie te starten.", "Eltavo eID Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                        String mSetupPath = Application.StartupPath + @"\SetupBelgiumEid.exe";

                        if (!File.Exists(mSetupPath))
                        {
                            FrmMivinixMessage s_frm = new FrmMivinixMessage(MessageActions.CardSetupNotFound, "", false);
                            s_frm.ShowDialog();
                            return mBoolOk;
                        }

                        // mSetup records that the installer was started; the call still returns
                        // false.
                        mSetup = true;
                        Process.Start(mSetupPath); 
                        return mBoolOk;
                    }

                    System.Windows.Forms.MessageBox.Show("Volgende fout werd gevonden : " + ex.Message, "Eltavo eID Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return mBoolOk;
                }
            }

            ShowExtraInfo(Obj_notifyicon, "Bezig met inlezen ...");
            // The first read happens before the insert check; if no card was present, the wait
            // loop runs and a second read is tried below.
            bSucces = mEidCard.ReadId();

            if (RegisterPreCheckWaitBeforeContinue() == false)
            {
                return mBoolOk;
            }
            
            if (!bSucces)
            {
                // There is one retry only; if it also fails, the else branch at the end marks the
                // read as failed.
                bSucces = mEidCard.ReadId();
            }
            if (bSucces)
            {
                mFailedToOpenCard = false;
                CbeCardInfoSaver MyCardInfo = new CbeCardInfoSaver(mEidCard);

                // An empty first name marks the read as failed, but processing continues with this
                // data.
                if (String.IsNullOrEmpty(MyCardInfo.FirstName))
                {
                    mFailedToOpenCard = true;
                }

                if ( MyCardInfo.IseIDCard )
                {
                    RegisterPreCheckNoKidsID(MyCardInfo.FirstName + MyCardInfo.LastName);
                     return mBoolOk;
                }

                mChildInfo = MyCardInfo;
                // Opens a service session keyed by the child's national number; every following
                // command in this call goes through it.
                MivinixEidServices mProtcol = new MivinixEidServices(this.mProtocollFile, mChildInfo.NationalNumber);
                AntumeIDResponseConverter MyResponse = mProtcol.ExecuteCommand_rConv(ServiceCMD.cmdServerPingPong, ""); 

                if(MyResponse != null)
                { 
                    bool bCardGfound = false;                  

                    // For an unregistered card the user confirms, fills in the account form, and
                    // then the service is asked again; only cmdCardIsValidGo counts as found here.
                    if (MyResponse.RersponseCode == ServiceRESP.cmdCardNotRegistered)
                    {
                        if (RegisterCancel(MyCardInfo.FirstName + MyCardInfo.LastName))
                        { return mBoolOk; }

                        if (RegisterStarterCancel(MyCardInfo.FirstName + MyCardInfo.LastName, this.mChildInfo, mProtcol))
                        { return mBoolOk; }

                         MyResponse = mProtcol.ExecuteCommand_rConv(ServiceCMD.cmdCheckIfCardExists, "");
                         //it give us trough if registred card is found
                         if (MyResponse != null && MyResponse.RersponseCode == ServiceRESP.cmdCardIsValidGo)
                         { bCardGfound = true; };
                    }

                    // Also reached for registered cards: here cmdCardIsValid or cmdCardIsInExtend
                    // counts as found.
                    if (bCardGfound == false)
                    {
                        MyResponse = mProtcol.ExecuteCommand_rConv(ServiceCMD.cmdIsCardValid, "");
                        if ( MyResponse != null && ((MyResponse.RersponseCode == ServiceRESP.cmdCardIsValid) | (MyResponse.RersponseCode == ServiceRESP.cmdCardIsInExtend)) )
                        { bCardGfound = true; }
                    }

                    // A found card requires parent confirmation. When that succeeds and the parent
                    // has a national number, the parent is checked with the service, a result
                    // message is shown and the call ends with false either way; it only falls
                    // through when the parent number is empty.
                    if (bCardGfound)
                    {
                        if (RegisterValidWithParentId())
                        {
                            if (!String.IsNullOrEmpty(mParentInfo.NationalNumber))
                            {
                                MyResponse = mProtcol.ExecuteCommand_rConv(ServiceCMD.cmdCheckIfParentIsValid, mParentInfo.NationalNumber);
                                FrmMivinixMessage frm;

                                if (MyResponse != null && MyResponse.RersponseCode == ServiceRESP.cmdParentIdIsRegistred)
                                {                                    
                                    frm = new FrmMivinixMessage(MessageActions.CardIsValidNow, mParentInfo.FirstName + " " + mParentInfo.LastName, false);
                                    frm.ShowDialog();
                                    return mBoolOk;
                                }
                                else
                                {
                                    frm = new FrmMivinixMessage(MessageActions.CardValidFaild, mParentInfo.FirstName + " " + mParentInfo.LastName, false);
                                    frm.ShowDialog();
                                    return mBoolOk;
                                }
                            }
                        }
                        else
                        {
                            return mBoolOk;
                        }
                    }
                }
                else
                {
                    // No response to the initial ping ends the call with false.
                    return mBoolOk;
                }

                 //if that all goes ok 
                 MyResponse = mProtcol.ExecuteCommand_rConv(ServiceCMD.cmdServerLogOut, "");

                 // Reached when the card was not found valid, or when the parent number was empty;
                 // the session is logged out before this age check. For example, age 8 leads to
                 // the child's own PIN, and age 4 leads to the parent card loop.
                 if (MyCardInfo.Age >= mDefaultAge)
                 {
                     ShowExtraInfo(Obj_notifyicon, "Extra beveiliging - Pincode");
                     mCaptionPinToUse = mChildInfo.FirstName + " " + mChildInfo.LastName + " geef je pincode op:";
                 }
                 else
                 {
                     //ask for parent eID
                     bool bSuccesRead = false;

                     // Unlike RegisterValidWithParentId, this loop does no age check on the parent
                     // card. It ends as soon as ReadId succeeds or a kids-type card is read, and
                     // otherwise leaves only through cancel or the install path.
                     while (!bSuccesRead)
                     {
                         ///search parent card
                         mCaptionPinToUse = "";
                         FrmMivinixMessage fEIDPin = new FrmMivinixMessage(MessageActions.CardKidNeedsParentId, mChildInfo.FirstName + " " + mChildInfo.LastName, true); //child
                         fEIDPin.ShowDialog();

                         if (fEIDPin.ActionCanceld == true)
                         {
                             //user cancel
                             return mBoolOk;
                         }

                         mEidCard.Clear();
                         mEidCard.InitReader();

                         ShowExtraInfo(Obj_notifyicon, "Bezig met inlezen ...");
                         bSuccesRead = mEidCard.ReadId();

                         if (mEidCard.Identity.DocumentType == DocumentType.BELGIAN_EID)
                         {
                                                              
                             System.Windows.Forms.MessageBox.Show("Er werd een fout gevonden, u dient eerst de belgium eID software te installeren, klik op 'ok' om de installatie te starten.", "Eltavo eID Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                             String mSetupPath = Application.StartupPath + @"\SetupBelgiumEid.exe";

                             if (!File.Exists(mSetupPath))
                             {
                                 FrmMivinixMessage s_frm = new FrmMivinixMessage(MessageActions.CardSetupNotFound, "", false);
                                 s_frm.ShowDialog();
                                 return false;
                             }

                             Process.Start(mSetupPath); 
                             return false;
                         }


                         if (mEidCard.Identity.DocumentType == DocumentType.BELGIAN_KIDS_EID)
                         {
                             mParentInfo = new CbeCardInfoSaver(mEidCard);
                             //Ok now we get the pincode of the found card!
                             ShowExtraInfo(Obj_notifyicon, "Parent control - Pincode");
                             mCaptionPinToUse = mParentInfo.FirstName + " " + mParentInfo.LastName + " geef uw pincode op:";
                             bSuccesRead = true;
                         }

                     }

                     //end searching          
                }

                // The caption comes from whichever branch ran above; VerifyPin below checks the
                // PIN against the card read last, so in the parent branch it is the parent's PIN.
                FrmInputPincode pin = new FrmInputPincode(mCaptionPinToUse);
                pin.ShowDialog();

                if (pin.HasCancel)
                {
                    return mBoolOk;
                }

                // This is set before verification, so a wrong PIN still leaves ChildAccesViaParent
                // updated.
                if (MyCardInfo.Age >= mDefaultAge)
                {
                    mAccesViaParent = false;
                }
                else
                {
                    mAccesViaParent = true;
                }

                if (mEidCard.VerifyPin(pin.RecievedPincode))
                {

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Pincode is onjuist, opgelet na 3 maal is je eID geblokkeerd", "eID PIN Check Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return mBoolOk;
                }

                // Takes the image from the child's card info, captured before any parent read.
                mUserImage = MyCardInfo.CurrentCardImage;

            }
            else 
                mFailedToOpenCard = true;

            // Also reached after a failed read, so the method then returns true with
            // eID_FailedRead set; callers must check that flag.
            GC.Collect();          
            mBoolOk = true;   
            return mBoolOk;
        }

        /// <summary>
        /// ComboReader must be set first. Fills it with the readers, selects the first one and
        /// hooks the card events. GetDataForMivinixMSN relies on these handlers for the insert
        /// flag. Each call adds the handlers again, so calling twice makes every handler run twice
        /// per event.
        /// </summary>
        public bool PrepareSystemForAction()
        {
            // A null reader list leads to the not-found dialog and a false result, but the event
            // handlers below are still attached.
            String[] sReaders = EIDCard.ListReaders();
            bool bNoError = false;
            mComboBocReaders.Items.Clear();

            if (sReaders != null)
            {
                mComboBocReaders.Items.AddRange(sReaders);
                bNoError = true;
            }
            else
            {
                FrmMivinixMessage frm = new FrmMivinixMessage(MessageActions.CardReaderNotFound, "", false);
                frm.ShowDialog();
                
                bNoError = false;
            }

            if (mComboBocReaders.Items.Count > 0)
            {
                mComboBocReaders.SelectedIndex = 0;
            }

            // These handlers keep mIdCardInserted current; without them the flag stays false and
            // RegisterPreCheckWaitBeforeContinue keeps showing its dialog until the user cancels.
            mEidCard.CardInvalid += new EventHandler(eidCard_CardInvalid);
            mEidCard.CardInserted += new EventHandler(eidCard_CardInserted);
            mEidCard.CardError += new EventHandler<EIDErrorEventArgs>(eidCard_CardError);
            mEidCard.CardRemoved += new EventHandler(eidCard_CardRemoved);
            mEidCard.CardActivated += new EventHandler(eidCard_CardActivated);
            mEidCard.CardWaiting += new EventHandler(eidCard_CardWaiting);

            return bNoError;
        }        

        void eidCard_CardInserted(object sender, EventArgs e)
        {
            System.Console.WriteLine(DateTime.Now.ToLongTimeString() + " Card inserted" + Environment.NewLine);
             mIdCardInserted = true;
        }

        void eidCard_CardRemoved(object sender, EventArgs e)
        {
            System.Console.WriteLine(DateTime.Now.ToLongTimeString() + " Card removed" + Environment.NewLine);
            mIdCardInserted = false;
        }

        void eidCard_CardWaiting(object sender, EventArgs e)
        {
        }

        void eidCard_CardInvalid(object sender, EventArgs e)
        {
            System.Console.WriteLine(DateTime.Now.ToLongTimeString() + " Card invalid" + Environment.NewLine);
        }

        void eidCard_CardError(object sender, EIDErrorEventArgs e)
        {
            // Logs the error code as eight hex digits, followed by the library's text for it.
            System.Console.WriteLine(DateTime.Now.ToLongTimeString() + " Card error " + e.Error.ToString("X8") + " " + EIDCard.GetErrorStr(e.Error) + Environment.NewLine);
        }

        void eidCard_CardActivated(object sender, EventArgs e)
        {
            System.Console.WriteLine(DateTime.Now.ToLongTimeString() + " Card activated" + Environment.NewLine);
        }
           

        /// <summary>
        /// Removing a newly created delegate works because delegates compare by target and method.
        /// Each line removes one subscription, so after repeated PrepareSystemForAction calls some
        /// handlers remain attached.
        /// </summary>
        public  void closeEidReader()
        {
            mEidCard.CardInvalid -= new EventHandler(eidCard_CardInvalid);
            mEidCard.CardInserted -= new EventHandler(eidCard_CardInserted);
            mEidCard.CardError -= new EventHandler<EIDErrorEventArgs>(eidCard_CardError);
            mEidCard.CardRemoved -= new EventHandler(eidCard_CardRemoved);
            mEidCard.CardActivated -= new EventHandler(eidCard_CardActivated);
            mEidCard.CardWaiting -= new EventHandler(eidCard_CardWaiting);
            mEidCard.Clear();
        }
         #endregion
    }
}
