/*
 * Sends single logon, logoff and site-check commands to the eID service and maps each reply to a
 * bool. The service object is static, so every constructor call replaces it for all instances.
 * Each method returns false when there is no reply or when the code is not the expected one.
 */
using MivinixServices;
using System;


namespace ObveTia
{
    public class CbeLogOnOfData
    {
        /// <summary>
        /// Shared across instances; the latest constructor call decides which file and national
        /// number all of them use.
        /// </summary>
        private static MivinixEidServices mMyInternalProtcolUsage = null;

        #region Public Methodes

        public CbeLogOnOfData(String ConfigProtcolFile,String sRijksRegister)
        {
            mMyInternalProtcolUsage = new MivinixEidServices(ConfigProtcolFile,sRijksRegister);
        }

       
        public bool LogOnToServer()
        {
            bool bBoolOk = false ;

            if (mMyInternalProtcolUsage != null)
            {
                AntumeIDResponseConverter MyResp;
                MyResp = mMyInternalProtcolUsage.ExecuteCommand_rConv(ServiceCMD.cmdServerLogOn, "");

                if (MyResp != null)
                {
                    if (MyResp.RersponseCode == ServiceRESP.cmdOK)
                    {
                        bBoolOk = true;
                    }
                }
            }

            return bBoolOk;
        }

        public bool LogOffFromServer()
        {
            bool bBoolOk = false ;

            if (mMyInternalProtcolUsage != null)
            {
                AntumeIDResponseConverter MyResp;
                MyResp = mMyInternalProtcolUsage.ExecuteCommand_rConv(ServiceCMD.cmdServerLogOut, "");

                if (MyResp != null)
                {
                    if (MyResp.RersponseCode == ServiceRESP.cmdOK)
                    {
                        bBoolOk = true;
                    }
                }
            }

            return bBoolOk;
        }

        public bool LogIsCityLicense()
        {
            bool bBoolOk = false ;
            
            if(mMyInternalProtcolUsage != null)
            {
                AntumeIDResponseConverter MyResp;
                MyResp = mMyInternalProtcolUsage.ExecuteCommand_rConv(ServiceCMD.cmdSiteSafe, "");

                if(MyResp != null)
                {
                     // Only cmdWifiIsCity yields true; cmdWifiNotCity and any other code give
                     // false.
                     switch (MyResp.RersponseCode) {
		                        
		                       case ServiceRESP.cmdWifiIsCity:
			                       bBoolOk = true;
			                       break;
		                        
		                       case ServiceRESP.cmdWifiNotCity:
			                       bBoolOk = false;
			                       break;
		                        
		                       default:
			                       bBoolOk = false;           
			                       break;
                     }
                }
            }

            return bBoolOk;
        }
        #endregion

    }
}
