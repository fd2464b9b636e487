// Stand-in for the Mivinix service library and the sign-in server behind it, which is not rebuilt.
// The server's registrations are kept in the protocol file, a line a card:
// childNationalNumber;parentNationalNumber;confirmed. A missing file holds none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MivinixServices
{
    public enum ServiceCMD
    {
        cmdServerPingPong,
        cmdRegisterCard,
        cmdCheckIfCardExists,
        cmdIsCardValid,
        cmdCheckIfParentIsValid,
        cmdServerLogOn,
        cmdServerLogOut,
        cmdSiteSafe,
        cmdCheckLicense
    }

    public enum ServiceRESP
    {
        cmdOK,
        cmdRefused,
        cmdCardNotRegistered,
        cmdCardIsValidGo,
        cmdCardIsValid,
        cmdCardIsInExtend,
        cmdParentIdIsRegistred,
        cmdWifiIsCity,
        cmdWifiNotCity
    }

    public class AntumeIDResponseConverter
    {
        public AntumeIDResponseConverter(ServiceRESP responseCode)
        {
            RersponseCode = responseCode;
        }

        public ServiceRESP RersponseCode { get; private set; }
    }

    public class MivinixEidServices
    {
        private readonly string mProtocolFile;
        private readonly string mNationalNumber;

        public MivinixEidServices(string protocolFile, string nationalNumber)
        {
            mProtocolFile = protocolFile;
            mNationalNumber = nationalNumber;
        }

        /// <summary>
        /// Answers a command for the card of this service's national number; null when the
        /// protocol file can't be read or written.
        /// </summary>
        public AntumeIDResponseConverter ExecuteCommand_rConv(ServiceCMD command, string parameter)
        {
            try
            {
                List<string[]> cards = File.Exists(mProtocolFile)
                    ? File.ReadAllLines(mProtocolFile).Select(line => line.Split(';')).Where(fields => fields.Length == 3).ToList()
                    : new List<string[]>();
                string[] card = cards.FirstOrDefault(fields => fields[0] == mNationalNumber);
                bool confirmed = card != null && card[2] == "true";
                return new AntumeIDResponseConverter(Answer(command, parameter, cards, card, confirmed));
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        private ServiceRESP Answer(ServiceCMD command, string parameter, List<string[]> cards, string[] card, bool confirmed)
        {
            switch (command)
            {
                case ServiceCMD.cmdServerPingPong:
                    return card != null ? ServiceRESP.cmdOK : ServiceRESP.cmdCardNotRegistered;
                case ServiceCMD.cmdRegisterCard:
                    cards.Remove(card);
                    cards.Add(new string[] { mNationalNumber, parameter, "false" });
                    Save(cards);
                    return ServiceRESP.cmdOK;
                case ServiceCMD.cmdCheckIfCardExists:
                    return card != null ? ServiceRESP.cmdCardIsValidGo : ServiceRESP.cmdCardNotRegistered;
                case ServiceCMD.cmdIsCardValid:
                    return card == null ? ServiceRESP.cmdCardNotRegistered : confirmed ? ServiceRESP.cmdOK : ServiceRESP.cmdCardIsValid;
                case ServiceCMD.cmdCheckIfParentIsValid:
                    if (card == null || card[1] != parameter)
                    {
                        return ServiceRESP.cmdRefused;
                    }
                    card[2] = "true";
                    Save(cards);
                    return ServiceRESP.cmdParentIdIsRegistred;
                case ServiceCMD.cmdServerLogOn:
                    return confirmed ? ServiceRESP.cmdOK : ServiceRESP.cmdRefused;
                case ServiceCMD.cmdServerLogOut:
                    return ServiceRESP.cmdOK;
                case ServiceCMD.cmdSiteSafe:
                    return Environment.GetEnvironmentVariable("MIVINIX_SITE") == "city" ? ServiceRESP.cmdWifiIsCity : ServiceRESP.cmdWifiNotCity;
                default:
                    // cmdCheckLicense: a licence server stand-in refuses every key.
                    return ServiceRESP.cmdRefused;
            }
        }

        private void Save(List<string[]> cards)
        {
            File.WriteAllLines(mProtocolFile, cards.Select(fields => string.Join(";", fields)));
        }
    }
}
