using System;
using System.IO;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Sqlite;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using Xunit;

namespace MagnuM.Core.Tests
{
    /// <summary>
    /// SQLLiteUserData made by the IoC as the app makes it, on a fresh folder each test.
    /// </summary>
    public class StorageTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "magnum-tests", Guid.NewGuid().ToString());

        private IUserData Open()
        {
            Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxSQLiteConnectionFactory(_folder));
            Core.Start();
            return Mvx.Resolve<IUserData>();
        }

        [Fact]
        public void CarsAreKeptInOrderWithoutTheirPersonalCode()
        {
            var data = Open();
            data.Cars.Add(new CarInfo { CarName = "First", IMEI = "1", SecretKey = "A", PersonalCode = "1234" });
            data.Cars.Add(new CarInfo { CarName = "Second", IMEI = "2", SecretKey = "B", PersonalCode = "5678" });
            CarInfo.UpdateOrderIndex(data.Cars);
            data.Save();
            Assert.Equal("1234", data.Cars[0].PersonalCode);

            data.Cars.Reverse();
            CarInfo.UpdateOrderIndex(data.Cars);
            data.Cars.RemoveAt(1);
            data.Save();

            var again = Open();
            Assert.Equal(new[] { "Second" }, again.Cars.ConvertAll(c => c.CarName));
            Assert.Equal("2", again.Cars[0].IMEI);
            Assert.Equal("B", again.Cars[0].SecretKey);
            Assert.Equal(string.Empty, again.Cars[0].PersonalCode);
        }

        [Fact]
        public void WithSavePasswordsThePersonalCodeIsKept()
        {
            var data = Open();
            data.AppSettings.SavePasswords = true;
            data.AppSettings.AutoConnect = true;
            data.Cars.Add(new CarInfo { CarName = "Mine", IMEI = "1", SecretKey = "A", PersonalCode = "1234" });
            data.Save();

            var again = Open();
            Assert.True(again.AppSettings.AutoConnect);
            Assert.Equal("1234", again.Cars[0].PersonalCode);
        }

        [Fact]
        public void OldCarsAreImportedOnce()
        {
            Core.OldCars.Cars.Add(new CarInfo { CarName = "Old", IMEI = "7", SecretKey = "C" });
            var data = Open();
            Assert.Equal("Old", data.Cars[0].CarName);
            Assert.Empty(Core.OldCars.Cars);
            data.Save();

            Assert.Equal("Old", Open().Cars[0].CarName);
        }

        [Fact]
        public void ImportedCarsAreKeptWithoutASave()
        {
            Core.OldCars.Cars.Add(new CarInfo { CarName = "Old", IMEI = "7", SecretKey = "C" });
            Open();

            Assert.Equal(new[] { "Old" }, Open().Cars.ConvertAll(c => c.CarName));
        }
    }
}
