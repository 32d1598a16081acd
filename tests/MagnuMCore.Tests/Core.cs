using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cirrious.CrossCore;
using MagnuM.Core;
using MagnuM.Core.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MagnuM.Core.Tests
{
    /// <summary>
    /// The core as the app's setup joins it: the app's crypto and the socket transport registered, then
    /// the App initialised.
    /// </summary>
    public static class Core
    {
        public static readonly OldCars OldCars = new OldCars();

        public static void Start()
        {
            Mvx.RegisterSingleton<IOldUserDataLoader>(OldCars);
            new App().Initialize();
            Mvx.RegisterType<ICryptoProvider, AES128CryptoPrivider>();
            Mvx.RegisterType<ICarDataTransfer, TCPCarDataTransfer>();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }

    public class OldCars : IOldUserDataLoader
    {
        public List<MagnuM.Core.Objects.CarInfo> Cars = new List<MagnuM.Core.Objects.CarInfo>();

        public List<MagnuM.Core.Objects.CarInfo> LoadCars()
        {
            return Cars;
        }

        public void DeleteOldData()
        {
            Cars = new List<MagnuM.Core.Objects.CarInfo>();
        }
    }
}
