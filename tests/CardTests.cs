using System;
using System.IO;
using EIDNative;
using Xunit;

namespace ObveTia.Tests
{
    public class CardTests
    {
        /// <summary>
        /// ReadId returns false when the card file is missing, so this assert fails the test if no
        /// Insert came first; the reader is never started, so no card events fire.
        /// </summary>
        private static CbeCardInfoSaver Read()
        {
            var card = new EIDCard();
            Assert.True(card.ReadId());
            return new CbeCardInfoSaver(card);
        }

        /// <summary>
        /// The expected values say that a type 1 card counts as a kids-ID from 12 up to 17 and as a
        /// full eID at 11 or at 18. Types 4 and 6 count as kids-IDs even at 30. For example, (1,
        /// 12) should give IsKidsId true and IseIDCard false.
        /// </summary>
        [Theory]
        [InlineData(4, 30, true, false)]
        [InlineData(6, 30, true, false)]
        [InlineData(1, 11, false, true)]
        [InlineData(1, 12, true, false)]
        [InlineData(1, 17, true, false)]
        [InlineData(1, 18, false, true)]
        public void DocumentTypeAndAgeMakeAKidsIdOrAFullEid(int documentType, int age, bool kids, bool fullEid)
        {
            using (var place = new Workplace())
            {
                place.Insert("1", age, documentType);
                CbeCardInfoSaver info = Read();
                Assert.Equal(kids, info.IsKidsId);
                Assert.Equal(fullEid, info.IseIDCard);
            }
        }

        [Fact]
        public void AgeGoesUpOnTheBirthday()
        {
            using (var place = new Workplace())
            {
                // With days 1, the birth date is ten years before tomorrow, so the birthday has
                // not come yet and the age should be 9; with days 0 the birthday is today and the
                // age should be 10.
                place.Insert("1", 10, days: 1);
                Assert.Equal(9, Read().Age);
                place.Insert("1", 10);
                Assert.Equal(10, Read().Age);
            }
        }

        [Fact]
        public void AnAddressInSintNiklaasHoldsOnlyACityLicenseAndDatesAreShort()
        {
            using (var place = new Workplace())
            {
                // A Sint-Niklaas address should give the city-only licence. Both dates should come
                // out as dd/MM/yyyy: the birth date from the card, and ValidityDateEnd 20300131
                // from Insert as 31/01/2030.
                place.Insert("1", 10, city: "Sint-Niklaas");
                CbeCardInfoSaver info = Read();
                Assert.True(info.IsOnlyCityLicense);
                Assert.Equal(DateTime.Today.AddYears(-10).ToString("dd/MM/yyyy"), info.Bithday);
                Assert.Equal("31/01/2030", info.IsValidUntil);
                place.Insert("1", 10, city: "Gent");
                Assert.False(Read().IsOnlyCityLicense);
            }
        }

        [Fact]
        public void OnlyAConfirmedCardLogsOn()
        {
            using (var place = new Workplace())
            {
                File.WriteAllLines(place.Protocol, new[] { "111;900;false", "222;900;true" });
                Assert.False(new CbeLogOnOfData(place.Protocol, "111").LogOnToServer());
                Assert.False(new CbeLogOnOfData(place.Protocol, "333").LogOnToServer());
                var logOn = new CbeLogOnOfData(place.Protocol, "222");
                Assert.True(logOn.LogOnToServer());
                Assert.True(logOn.LogOffFromServer());
            }
        }

        [Fact]
        public void TheCityLicenseFollowsTheSite()
        {
            using (var place = new Workplace())
            {
                // No protocol file is written here because the site answer depends only on
                // MIVINIX_SITE, which Workplace clears when it is built and again when it is
                // disposed.
                var logOn = new CbeLogOnOfData(place.Protocol, "111");
                Assert.False(logOn.LogIsCityLicense());
                Environment.SetEnvironmentVariable("MIVINIX_SITE", "city");
                Assert.True(logOn.LogIsCityLicense());
            }
        }
    }
}
