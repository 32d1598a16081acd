using System.Threading;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using MagnuM.Core.Enums;
using MagnuM.Core.Messages;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using Xunit;

namespace MagnuM.Core.Tests
{
    /// <summary>
    /// The car link as the app drives it: CarManager, TCPBridgeToCar, Protocol_1 and TCPCarDataTransfer
    /// against the relay stand-in, on a free port the code's settings point at.
    /// </summary>
    public class RelayTests
    {
        private static readonly int Port = Core.FreePort();

        static RelayTests()
        {
            var args = new[] { Port.ToString(), "356938035643809:S3cret:1234", "MODEL=M8 Pro", "TEMP=21.5" };
            new Thread(() => Relay.Run(args)) { IsBackground = true }.Start();
            Assert.True(Core.WaitFor(() =>
            {
                try { using (new System.Net.Sockets.TcpClient("localhost", Port)) return true; }
                catch (System.Net.Sockets.SocketException) { return false; }
            }));
        }

        public RelayTests()
        {
            Core.Start();
            Constants.MagnuM8_Server = "localhost";
            Constants.MagnuM8_Port = Port;
        }

        private static EProtoconConnectionState? Connect(CarInfo car)
        {
            EProtoconConnectionState? result = null;
            Mvx.Resolve<ICarManager>().ConnectToCar(car, state => result = state);
            Core.WaitFor(() => result != null);
            return result;
        }

        private static CarInfo Car(string code)
        {
            return new CarInfo { CarName = "Mine", IMEI = "356938035643809", SecretKey = "S3cret", PersonalCode = code };
        }

        [Fact]
        public void HandshakeThenACommandComesBackAsTheNewState()
        {
            var manager = Mvx.Resolve<ICarManager>();
            Assert.Equal(EProtoconConnectionState.Connected, Connect(Car("1234")));
            var car = manager.Car;
            Assert.Equal("M8 Pro", car.Model);
            Assert.True(Core.WaitFor(() => car.ConnectionState == ECarConnectionState.Connected && car.EngineTemperature == 21.5f));

            manager.ExecuteCommand(ECarExecuteCommand.Force);
            Assert.True(Core.WaitFor(() => car.State.Force));
            manager.ExecuteCommand(ECarExecuteCommand.Unforce);
            Assert.True(Core.WaitFor(() => !car.State.Force));
            manager.RemoveCarAndDisconnect();
        }

        [Fact]
        public void AWrongPersonalCodeIsRefused()
        {
            AlertMessage alert = null;
            Mvx.Resolve<IMvxMessenger>().SubscribeOnMainThread<AlertMessage>(m => alert = m);
            var info = Car("9999");

            Assert.Equal(EProtoconConnectionState.WrongCode, Connect(info));
            Assert.Equal(string.Empty, info.PersonalCode);
            Assert.True(Core.WaitFor(() => alert != null));
            Assert.Equal("Alert_WrongCode", alert.Text);
        }

        [Fact]
        public void ANetworkErrorEndsTheConnectWithConnectionError()
        {
            Constants.MagnuM8_Port = Core.FreePort();
            Assert.Equal(EProtoconConnectionState.ConnectionError, Connect(Car("1234")));
        }
    }
}
