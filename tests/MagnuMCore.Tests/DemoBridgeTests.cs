using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using Xunit;

namespace MagnuM.Core.Tests
{
    public class DemoBridgeTests
    {
        private readonly DemoBridgeToCar _bridge = new DemoBridgeToCar();

        public DemoBridgeTests()
        {
            EProtoconConnectionState? result = null;
            _bridge.Connect(new CarInfo { Demo = true }, state => result = state);
            Assert.Equal(EProtoconConnectionState.Connected, result);
        }

        [Fact]
        public void ConnectsWithAModelAPlaceAndHistory()
        {
            Assert.Equal("Demo", _bridge.Car.Model);
            Assert.Equal("48.5136325,34.5959727", _bridge.Car.Location);
            Assert.Equal(5, _bridge.Car.History.Count);
            Assert.Equal(ECarConnectionState.Connected, _bridge.Car.ConnectionState);
        }

        [Fact]
        public void EachCommandIsOneStateChange()
        {
            int changes = 0;
            _bridge.Car.CarStateChanged += car => changes++;
            _bridge.ExecuteCommand(ECarExecuteCommand.StartEngine);
            _bridge.ExecuteCommand(ECarExecuteCommand.BlockEngine);

            Assert.Equal(2, changes);
            Assert.True(_bridge.Car.State.Lock);
            Assert.False(_bridge.Car.State.Drive);
        }

        [Fact]
        public void DisarmingWaitsToRearmUntilCancelled()
        {
            var state = _bridge.Car.State;
            _bridge.ExecuteCommand(ECarExecuteCommand.Force);
            _bridge.ExecuteCommand(ECarExecuteCommand.Unforce);
            Assert.True(state.Reforce);
            Assert.False(state.Force);

            _bridge.ExecuteCommand(ECarExecuteCommand.CancelReforce);
            Assert.False(state.Reforce);
        }

        [Fact]
        public void EmptyClearsTheState()
        {
            _bridge.ExecuteCommand(ECarExecuteCommand.AlarmOn);
            _bridge.ExecuteCommand(ECarExecuteCommand.AdditionalChannel_2_On);
            _bridge.ExecuteCommand(ECarExecuteCommand.Empty);
            Assert.False(_bridge.Car.State.Panic);
            Assert.False(_bridge.Car.State.Out_Dop2);
        }
    }
}
