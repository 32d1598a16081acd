/*
 * Runs one client session of a text-command protocol with a car's alarm unit over an encrypted
 * server link. Connect resolves the crypto and transport services, wires transport events and the
 * car's phone and sensor save hooks, then opens the link. Incoming messages are decrypted and
 * dispatched by command word; a handshake (RDY, REGISTER, CONNECT, MODEL) assembles the car's
 * CryptoKey piece by piece and ends with one callback. Later messages update the car's state,
 * sensors, phones, history and readings. ExecuteCommand and the save hooks build "NAME=param"
 * strings and send them encrypted with the current key. ExecuteCommand and Disconnect rely on
 * fields that only Connect sets.
 */
using Cirrious.CrossCore;
using System;
using System.Collections.Generic;
using System.Linq;

using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using MagnuM.Core.Messages;

using Cirrious.MvvmCross.Plugins.Messenger;
using MagnuM.Core.Helpers;

namespace MagnuM.Core.Objects
{
    public class Protocol_1 : IProtocol
    {
        /// <summary>
        /// Placed between the command word and its value in handshake messages such as "ID:uuid".
        /// SendMessage also splits on it so the trace logs only the command word.
        /// </summary>
        private static readonly string m_separator = ":";

        /// <summary>
        /// Both services are resolved in Connect, not in the constructor, so every encrypt, decrypt
        /// and send needs Connect to have run first.
        /// </summary>
        private ICryptoProvider m_cryptoProvider;
        private ICarDataTransfer m_dataTranfer;
        /// <summary>
        /// The car being served. Incoming messages change this object, and its CryptoKey encrypts
        /// and decrypts all traffic.
        /// </summary>
        private Car m_car;
        /// <summary>
        /// One-shot result callback. DoCallback sets it to null after the first call, so only one
        /// outcome reaches the caller for each Connect.
        /// </summary>
        private Action<EProtoconConnectionState> _callback;
        /// <summary>
        /// Set by Disconnect so that later Reconnect calls, including those from server messages,
        /// do not reopen the link.
        /// </summary>
        private bool m_disconnect;
        /// <summary>
        /// Counts REGISTERTIMEOUT retries. Connect resets it, and so does giving up after the retry
        /// limit.
        /// </summary>
        private int _tryConnectingCounter;

        public Protocol_1()
        {
        }

        public EProtocol Protocol { get { return EProtocol.MagnuM8; } }

        #region IProtocolMethods

        /// <summary>
        /// Resets the session flags, stores the callback and resolves services before Subscribe.
        /// Subscribe needs m_dataTranfer and m_car, so this order is required. Event handlers are
        /// attached before the transport connects so no early message is missed.
        /// </summary>
        public void Connect(Car car, Action<EProtoconConnectionState> callback)
        {
            m_disconnect = false;
            _tryConnectingCounter = 0;

            _callback = callback;
            m_cryptoProvider = Mvx.Resolve<ICryptoProvider>();
            m_dataTranfer = Mvx.Resolve<ICarDataTransfer>();
            m_car = car;

            this.Subscribe();

            m_car.ConnectionState = ECarConnectionState.Connecting;

            m_dataTranfer.Connect(Constants.MagnuM8_Server, Constants.MagnuM8_Port);
        }

        /// <summary>
        /// Sets m_disconnect first so that a Reconnect arriving during teardown is ignored.
        /// Unsubscribe uses m_car, so Connect must have run.
        /// </summary>
        public void Disconnect()
        {
            m_disconnect = true;
            this.Unsubscribe();
            m_dataTranfer.Disconnect();
        }

        /// <summary>
        /// Does nothing after Disconnect. Whatever happens to the retry counter during the
        /// transport call, Reconnect returns with the value it had on entry, so REGISTERTIMEOUT
        /// keeps counting across retries.
        /// </summary>
        public void Reconnect()
        {
            var c = _tryConnectingCounter;
            if (!m_disconnect)
            {
                m_dataTranfer.Reconnect();
            }
            _tryConnectingCounter = c;
        }

        /// <summary>
        /// Builds the command text, encrypts it with the car's current CryptoKey and sends it. The
        /// sensor and phone save hooks also reach the server through this method.
        /// </summary>
        public void ExecuteCommand(ECarExecuteCommand command)
        {
            AppTrace.Trace("EXECUTED COMMAND:   -----------------> " + Enum.GetName(typeof(ECarExecuteCommand), command));
            var commandStr = GetCommandStr(m_car, command);
            commandStr = m_cryptoProvider.EncriptString(commandStr, m_car.CryptoKey);
            m_dataTranfer.SendMessage(commandStr);
        }

        #endregion IProtocolMethods

        #region Private

        /// <summary>
        /// Returns "CMD=NN" for action commands, or a named setting with its value, e.g.
        /// SaveVoiceNotificationPhone3 gives "PHONE3=" plus Phones[2].Number. Unknown commands are
        /// logged and produce "CMD=" with an empty parameter.
        /// </summary>
        private string GetCommandStr(Car car, ECarExecuteCommand command)
        {
            if (command == ECarExecuteCommand.Unforce)
            {
                // With ignition on while Drive, StartDrive or Softforce is set, Unforce is sent as
                // OpenCZ ("10") instead of "02".
                if (car.State.In_Ign && (car.State.Drive || car.State.StartDrive || car.State.Softforce))
                {
                    command = ECarExecuteCommand.OpenCZ;
                }
            }
            else if (command == ECarExecuteCommand.Force)
            {
                // Same swap the other way: with ignition on in any of those modes or Turbo, Force
                // is sent as CloseCZ ("11").
                if ((car.State.Drive || car.State.Softforce || car.State.StartDrive || car.State.Turbo) && car.State.In_Ign)
                {
                    command = ECarExecuteCommand.CloseCZ;
                }
            }

            string strCmd = "CMD";
            string param = string.Empty;

            switch (command)
            {
                // Several commands share a code: Unforce, ServiceModeOff and UnblockEngine all
                // send "02", and SearchOn and SearchOff both send "04".
                case ECarExecuteCommand.Force: { param = "01"; break; }
                case ECarExecuteCommand.Unforce: { param = "02"; break; }
                case ECarExecuteCommand.ServiceModeOn: { param = "03"; break; }
                case ECarExecuteCommand.ServiceModeOff: { param = "02"; break; }
                case ECarExecuteCommand.SearchOn: { param = "04"; break; }
                case ECarExecuteCommand.SearchOff: { param = "04"; break; }
                case ECarExecuteCommand.AlarmOn: { param = "05"; break; }
                case ECarExecuteCommand.AlarmOff: { param = "06"; break; }
                case ECarExecuteCommand.AHJOn: { param = "07"; break; }
                case ECarExecuteCommand.AHJOff: { param = "08"; break; }
                case ECarExecuteCommand.BlockEngine: { param = "09"; break; }
                case ECarExecuteCommand.UnblockEngine: { param = "02"; break; }
                case ECarExecuteCommand.OpenCZ: { param = "10"; break; }
                case ECarExecuteCommand.CloseCZ: { param = "11"; break; }
                case ECarExecuteCommand.OpenTrunk: { param = "12"; break; }
                case ECarExecuteCommand.AdditionalChannel_1_On: { param = "13"; break; }
                case ECarExecuteCommand.AdditionalChannel_1_Off: { param = "14"; break; }
                case ECarExecuteCommand.AdditionalChannel_2_On: { param = "16"; break; }
                case ECarExecuteCommand.AdditionalChannel_2_Off: { param = "17"; break; }
                case ECarExecuteCommand.ComfortOn: { param = "19"; break; }
                case ECarExecuteCommand.StartEngine: { param = "20"; break; }
                case ECarExecuteCommand.CancelStartEngine: { param = "21"; break; }
                case ECarExecuteCommand.RequestCoordinatesFromSMS: { param = "22"; break; }
                case ECarExecuteCommand.RequestCoordinatesFromMMS: { param = "23"; break; }
                case ECarExecuteCommand.RequestCoordinatesFromGPS: { param = "24"; break; }
                case ECarExecuteCommand.CancelReforce: { param = "25"; break; }
                case ECarExecuteCommand.StopEngine: { param = "26"; break; }

                // The two sensor commands encode every sensor of the car, not just the one that
                // changed. See GetSensorsSatateString and GetSensorsLevelString.
                case ECarExecuteCommand.SaveSensorsState: { strCmd = "SENSORS"; param = GetSensorsSatateString(car); break; }
                case ECarExecuteCommand.SaveSensorsLevel: { strCmd = "SENSLEVS"; param = GetSensorsLevelString(car); break; }

                case ECarExecuteCommand.SaveCarPhone: { strCmd = "PHONE"; param = car.Info.Phone; break; }
                // PHONE0 maps to Phones[9] and PHONEn maps to Phones[n-1], the same mapping
                // ApplyServerMess uses on receipt. The phone list needs at least ten entries here,
                // because this path does no bounds check.
                case ECarExecuteCommand.SaveGSMMonitoringPhone: { strCmd = "PHONE0"; param = car.Settings.Phones[9].Number; break; }
                case ECarExecuteCommand.SaveVoiceNotificationPhone1: { strCmd = "PHONE1"; param = car.Settings.Phones[0].Number; break; }
                case ECarExecuteCommand.SaveVoiceNotificationPhone2: { strCmd = "PHONE2"; param = car.Settings.Phones[1].Number; break; }
                case ECarExecuteCommand.SaveVoiceNotificationPhone3: { strCmd = "PHONE3"; param = car.Settings.Phones[2].Number; break; }
                case ECarExecuteCommand.SaveSMSNotificationPhone1: { strCmd = "PHONE4"; param = car.Settings.Phones[3].Number; break; }
                case ECarExecuteCommand.SaveSMSNotificationPhone2: { strCmd = "PHONE5"; param = car.Settings.Phones[4].Number; break; }
                case ECarExecuteCommand.SaveSMSNotificationPhone3: { strCmd = "PHONE6"; param = car.Settings.Phones[5].Number; break; }
                case ECarExecuteCommand.SaveServicesPhone1: { strCmd = "PHONE7"; param = car.Settings.Phones[6].Number; break; }
                case ECarExecuteCommand.SaveServicesPhone2: { strCmd = "PHONE8"; param = car.Settings.Phones[7].Number; break; }
                case ECarExecuteCommand.SaveServicesPhone3: { strCmd = "PHONE9"; param = car.Settings.Phones[8].Number; break; }
                default: AppTrace.Trace("MagnuM 8 protocol --> ExecuteCommand --> Invalid command! : ", command.ToString()); break;
            }

            return strCmd + "=" + param;
        }

        /// <summary>
        /// Dispatches one decrypted message. The handshake runs RDY, then REGISTER, then CONNECT,
        /// then MODEL, and each step fills part of the CryptoKey or sends identity data. The other
        /// commands update the car's data.
        /// </summary>
        private void ApplyServerMess(string serverMessage, Car car)
        {
            string command = string.Empty;
            string param = string.Empty;

            ParseServerMessage(serverMessage, ref command, ref param);

            switch (command)
            {
                case "RDY":
                    {
                        // RDY supplies key part 2 (the tail from offset 11). The ID reply is sent
                        // after it is installed, so it is encrypted with the updated key.
                        SetKeyPartToCar(car, param, 2);
                        SendMessage(string.Format("ID{0}{1}", m_separator, car.GetUUID()));
                        break;
                    }
                case "REGISTER":
                    {
                        car.Registry = param;
                        break;
                    }
                case "CONNECT":
                    {
                        // With no registry value yet, a new UUID is generated and the link
                        // restarted, so the next RDY/ID exchange uses the new identity.
                        if (string.IsNullOrEmpty(car.Registry))
                        {
                            car.GenerateNewUUID();
                            this.Reconnect();
                        }
                        else
                        {
                            // Installs the registry as key part 1, then sends CODE and IMEI, which
                            // are still encrypted with the old part 0. Only after that is the
                            // secret key installed as part 0 for all later traffic.
                            SetKeyPartToCar(car, car.Registry, 1);
                            SendMessage(string.Format("CODE{0}{1}", m_separator, car.Info.PersonalCode));
                            SendMessage(string.Format("IMEI{0}{1}", m_separator, car.Info.IMEI));
                            SetKeyPartToCar(car, car.Info.SecretKey, 0);
                        }
                        break;
                    }
                case "SECURE":
                    {
                        // Clears the stored personal code and drops the link. The callback is not
                        // invoked here, so a pending Connect callback stays set.
                        m_car.Info.PersonalCode = string.Empty;
                        m_dataTranfer.Disconnect();
                        m_car.ConnectionState = ECarConnectionState.WrongCode;
                        AppTrace.Trace("SECURE");
                        break;
                    }
                case "REGISTERTIMEOUT":
                    {
                        // The counter goes from 0 up to 4 over the first four timeouts, each
                        // followed by a reconnect. The fifth timeout sees 4 > 3, resets the
                        // counter and reports ConnectionTimeout.
                        if (_tryConnectingCounter > 3)
                        {
                            _tryConnectingCounter = 0;
                            m_car.ConnectionState = ECarConnectionState.ConnectionError;
                            this.DoCallback(EProtoconConnectionState.ConnectionTimeout);
                        }
                        else
                        {
                            _tryConnectingCounter++;
                            this.Reconnect();
                        }
                        break;
                    }
                case "WRONGCODE":
                    {
                        m_car.Info.PersonalCode = string.Empty;
                        m_car.ConnectionState = ECarConnectionState.WrongCode;
                        this.DoCallback(EProtoconConnectionState.WrongCode);
                        break;
                    }
                case "NOCLIENT":
                    {
                        this.DoCallback(EProtoconConnectionState.CarNotFound);
                        m_car.ConnectionState = ECarConnectionState.TetminalConnectedOnly;
                        break;
                    }
                case "CLIENT":
                    {
                        m_car.ConnectionState = ECarConnectionState.Connected;
                        break;
                    }
                case "STATE":
                    {
                        ParseStateMessage(param, car);
                        break;
                    }
                case "SENSORS":
                    {
                        ParseSensorsMessage(param, car);
                        break;
                    }
                case "SENSLEVS":
                    {
                        ParseSensorsLevelMessage(param, car);
                        break;
                    }
                // MODEL is the last handshake step. Only here does a successful Connect get its
                // Connected callback, and only then does pinging start.
                case "MODEL":
                    {
                        ParseModelMessage(param, car);
                        this.DoCallback(EProtoconConnectionState.Connected);
                        m_dataTranfer.StartPing();
                        break;
                    }
                case "BALANCE":
                    {
                        ParseBalaceMessage(param, car);
                        break;
                    }
                case "TEMP":
                    {
                        ParseTEMPMessage(param, car);
                        break;
                    }
                case "TGSM":
                    {
                        ParseTGSMMessage(param, car);
                        break;
                    }
                case "VOUT":
                    {
                        ParseVOutMessage(param, car);
                        break;
                    }
                case "GPS":
                    {
                        ParseGPSMessage(param, car);
                        break;
                    }
                case "PANIC":
                    {
                        ParsePanicMessage(param, car);
                        break;
                    }
                case "TPANIC":
                    {
                        ParseTPanicMessage(param, car);
                        break;
                    }
                case "STARTFAIL":
                    {
                        ParseStartFailMessage(param, car);
                        break;
                    }
                case "PHONE": { car.Info.Phone = param; break; }
                case "PHONE0": { ParsePhoneMessage(param, car, 9); break; }
                case "PHONE1": { ParsePhoneMessage(param, car, 0); break; }
                case "PHONE2": { ParsePhoneMessage(param, car, 1); break; }
                case "PHONE3": { ParsePhoneMessage(param, car, 2); break; }
                case "PHONE4": { ParsePhoneMessage(param, car, 3); break; }
                case "PHONE5": { ParsePhoneMessage(param, car, 4); break; }
                case "PHONE6": { ParsePhoneMessage(param, car, 5); break; }
                case "PHONE7": { ParsePhoneMessage(param, car, 6); break; }
                case "PHONE8": { ParsePhoneMessage(param, car, 7); break; }
                case "PHONE9": { ParsePhoneMessage(param, car, 8); break; }
                default:
                    AppTrace.Trace("Invalid server command! ---> " + command);
                    break;
            }
        }

        /// <summary>
        /// Delivers at most one result per Connect. Any later state is dropped because the callback
        /// is cleared even when it was already null.
        /// </summary>
        private void DoCallback(EProtoconConnectionState connectionState)
        {
            if (_callback != null)
            {
                _callback(connectionState);
            }
            _callback = null;
        }

        /// <summary>
        /// Numeric messages such as BALANCE, TEMP and TGSM leave the car's value unchanged when
        /// conversion fails.
        /// </summary>
        private void ParseBalaceMessage(string balance, Car car)
        {
            double d = 0;
            if (Converter.TryConvertStringToDouble(balance, ref d))
            {
                car.Balance = (float)d;
            }
        }

        private void ParseTEMPMessage(string temp, Car car)
        {
            double d = 0;
            if (Converter.TryConvertStringToDouble(temp, ref d))
            {
                car.EngineTemperature = (float)d;
            }
        }

        private void ParseTGSMMessage(string tgsm, Car car)
        {
            double d = 0;
            if (Converter.TryConvertStringToDouble(tgsm, ref d))
            {
                car.InCarTemperature = (float)d;
            }
        }

        /// <summary>
        /// Reads two comma-separated bytes, where a negative value becomes unsigned by adding 256.
        /// It computes ((d1 + d2/256) - 1) * 3/256 / 8.2 * 90.2, and 90.2/8.2 is 11. Example:
        /// "100,0" gives 99 * 0.01171875 * 11 = 12.76171875. Missing or unparsable parts count as
        /// 0, and a negative result is clamped to 0.
        /// </summary>
        private void ParseVOutMessage(string voutStr, Car car)
        {
            var voutValue = voutStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            double d1 = 0;
            if (voutValue.Length < 1 || !Converter.TryConvertStringToDouble(voutValue[0], ref d1))
            {
                d1 = 0;
            }
            if (d1 < 0)
            {
                d1 = d1 + 256;
            }

            double d2 = 0;
            if (voutValue.Length < 2 || !Converter.TryConvertStringToDouble(voutValue[1], ref d2))
            {
                d2 = 0;
            }
            if (d2 < 0)
            {
                d2 = d2 + 256;
            }

            double d3 = ((d1 * 1.0000 + d2 / 256) - 1) * (3.0000 / 256) / 8.2 * (82.0 + 8.2);
            if (d3 < 0)
            {
                d3 = 0;
            }
            car.VoltageMain = (float)d3;
        }

        /// <summary>
        /// A non-numeric code parses as 0, so the text key becomes "EngineStartFail_0". The alert
        /// goes out on the messenger and does not change the car.
        /// </summary>
        private void ParseStartFailMessage(string startFail, Car car)
        {
            int val = 0;
            int.TryParse(startFail, out val);
            string text = Resources.Default.GetText(string.Format("EngineStartFail_{0}", val));
            string title = Resources.Default.GetText("EngineStartFail_Title");
            PublishAlertInfo(title, text);
        }

        private void ParseModelMessage(string model, Car car)
        {
            // Models containing "830" or "860" cannot start the engine. CanStartEngine also
            // decides the "slave" scaling in both sensor level conversions, so MODEL should arrive
            // before level data is used.
            car.CanStartEngine = !(model.Contains("830") || model.Contains("860"));
            car.Model = model;
        }

        private void ParseGPSMessage(string gps, Car car)
        {
            car.Location = gps;
        }

        /// <summary>
        /// An upper-case sensor letter in the text disables that sensor's main zone, and a
        /// lower-case letter disables its warning zone. An empty or null text re-enables every
        /// zone. Each sensor is notified after the update.
        /// </summary>
        private void ParseSensorsMessage(string sensors, Car car)
        {
            bool hasData = string.IsNullOrEmpty(sensors) == false;
            foreach (var sensor in car.Settings.Sensors)
            {
                if (hasData)
                {
                    char mc = GetSensorCharId(sensor.Type, true);
                    char bc = GetSensorCharId(sensor.Type, false);

                    sensor.DisableMainZone = sensors.Contains(mc.ToString());
                    sensor.DisableWarningZone = sensors.Contains(bc.ToString());
                }
                else
                {
                    sensor.DisableMainZone = false;
                    sensor.DisableWarningZone = false;
                }
                sensor.DoValueChanged(false);
            }
        }

        /// <summary>
        /// Inverse of ParseSensorsMessage. Example: Kick with main zone disabled and Tilt with
        /// warning zone disabled gives "Sd". An empty string means all zones are enabled.
        /// </summary>
        private string GetSensorsSatateString(Car car)
        {
            string res = string.Empty;
            foreach (var sensor in car.Settings.Sensors)
            {
                if (sensor.DisableMainZone)
                {
                    res += GetSensorCharId(sensor.Type, true);
                }
                if (sensor.DisableWarningZone)
                {
                    res += GetSensorCharId(sensor.Type, false);
                }
            }
            return res;
        }

        /// <summary>
        /// Emits four characters per sensor: the lower-case id, then the warning, main and
        /// engine-running levels.
        /// </summary>
        private string GetSensorsLevelString(Car car)
        {
            string res = string.Empty;
            bool slave = !car.CanStartEngine;

            // Maps a 0 to 100 percent value onto the sensor's start..stop range, rounds, clamps to
            // 0..31 and inverts into the characters '0'..'O'. Example: 50% of 0..31 gives 16, and
            // 31 - 16 + 48 = 63 ('?'). Slave units never send less than 10%.
            Func<int, int, int, int> GetValue = (value, start, stop) =>
            {
                if (slave)
                {
                    value = Math.Max(value, 10);
                }
                int res2 = ((int)((stop - start) * value / 100D + start + 0.5));
                res2 = Math.Max(Math.Min(res2, 31), 0);
                return 31 - res2 + 0x30;
            };

            for (int i = 0; i < car.Settings.Sensors.Count; i++)
            {
                var sensor = car.Settings.Sensors[i];
                res += GetSensorCharId(sensor.Type, false);
                res += (char)GetValue(sensor.WarningZoneSensitivity, sensor.WarningZoneSensetivityStart, sensor.WarningZoneSensetivityStop);
                res += (char)GetValue(sensor.MainZoneSensitivity, sensor.MainZoneSensetivityStart, sensor.MainZoneSensetivityStop);
                res += (char)GetValue(sensor.MainZoneWithTheEngineRunningSensitivity, sensor.MainZoneWithTheEngineRunningSensetivityStart, sensor.MainZoneWithTheEngineRunningSensetivityStop);
            }
            return res;
        }

        /// <summary>
        /// Lower-case letters mark warning zones and upper-case letters mark main zones. An
        /// unlisted type gives '?'.
        /// </summary>
        private char GetSensorCharId(ECarSensorType type, bool mainZone)
        {
            char res = '?';
            switch (type)
            {
                case ECarSensorType.Additional: { res = 'z'; break; }
                case ECarSensorType.Kick: { res = 's'; break; }
                case ECarSensorType.Motion: { res = 'm'; break; }
                case ECarSensorType.Movement: { res = 'a'; break; }
                case ECarSensorType.Tilt: { res = 'd'; break; }
            }
            if (mainZone)
            {
                res = char.ToUpper(res);
            }
            return res;
        }

        /// <summary>
        /// Before reading the levels, it resets each sensor's start/stop ranges from its type and
        /// the slave flag. Tilt sensors use their own ranges on slave units, so the percentages
        /// depend on CanStartEngine.
        /// </summary>
        private void ParseSensorsLevelMessage(string sensors, Car car)
        {
            bool slave = !car.CanStartEngine;

            int drWStart;
            int drWStop;
            int drMStart;
            int drMStop;
            int otherWStart;
            int otherWStop;
            int otherMStart;
            int otherMStop;
            if (slave)
            {
                drWStart = 6;
                drWStop = 26;
                drMStart = -2;
                drMStop = 18;

                otherWStart = 0;
                otherWStop = 30;
                otherMStart = 0;
                otherMStop = 30;
            }
            else
            {
                drWStart = 0;
                drWStop = 31;
                drMStart = 0;
                drMStop = 31;

                otherWStart = 0;
                otherWStop = 31;
                otherMStart = 0;
                otherMStop = 31;
            }

            // Inverse of the sender's mapping: 79 - character recovers the 0..31 level, which is
            // then rescaled to a rounded percentage. Example: '?' gives 16, and with 0..31 that is
            // 16*100/31 + 0.5, or 52 after truncation. Slave units clamp to 10..100 and others to
            // 0..100.
            Func<int, int, int, bool, int> GetValue = (val, start, stop, _slave) =>
            {
                int res = (int)((val - start) * 100.0000 / (stop - start) + 0.5);
                if (_slave)
                    res = Math.Max(Math.Min(res, 100), 10);
                else
                    res = Math.Max(Math.Min(res, 100), 0);
                return res;
            };

            for (int i = 0; i < car.Settings.Sensors.Count; i++)
            {
                var sensor = car.Settings.Sensors[i];
                sensor.WarningZoneSensetivityStart = sensor.Type == ECarSensorType.Tilt ? drWStart : otherWStart;
                sensor.WarningZoneSensetivityStop = sensor.Type == ECarSensorType.Tilt ? drWStop : otherWStop;

                sensor.MainZoneSensetivityStart = sensor.MainZoneWithTheEngineRunningSensetivityStart = sensor.Type == ECarSensorType.Tilt ? drMStart : otherMStart;
                sensor.MainZoneSensetivityStop = sensor.MainZoneWithTheEngineRunningSensetivityStop = sensor.Type == ECarSensorType.Tilt ? drMStop : otherMStop;

                char id = GetSensorCharId(sensor.Type, false);
                // Uses the first occurrence of the sensor's lower-case id. Level characters lie in
                // '0'..'O', so they never match a lower-case id. Warning and main levels both need
                // to be present, otherwise all three levels are reset to 0.
                int index = sensors.IndexOf(id);
                if (index >= 0 && index + 2 < sensors.Length)
                {
                    sensor.WarningZoneSensitivity = GetValue(79 - sensors[index + 1], sensor.WarningZoneSensetivityStart, sensor.WarningZoneSensetivityStop, slave);
                    sensor.MainZoneSensitivity = GetValue(79 - sensors[index + 2], sensor.MainZoneSensetivityStart, sensor.MainZoneSensetivityStop, slave);
                    // The third level is read only for sensors that have a separate running-engine
                    // state and only when that character exists. Otherwise the previous value is
                    // kept.
                    if (sensor.HasAnotherStateWithTheEngineRunning && index + 3 < sensors.Length)
                    {
                        sensor.MainZoneWithTheEngineRunningSensitivity = GetValue(79 - sensors[index + 3], sensor.MainZoneWithTheEngineRunningSensetivityStart, sensor.MainZoneWithTheEngineRunningSensetivityStop, slave);
                    }
                }
                else
                {
                    sensor.MainZoneSensitivity = 0;
                    sensor.MainZoneWithTheEngineRunningSensitivity = 0;
                    sensor.WarningZoneSensitivity = 0;
                }

                sensor.DoValueChanged(false);
            }
        }

        /// <summary>
        /// The state is cleared and rebuilt from scratch between BeginEdit and EndEdit. Any flag
        /// missing from the text ends up false.
        /// </summary>
        private void ParseStateMessage(string stateStr, Car car)
        {
            CarState state = car.State;

            AppTrace.Trace("Old state:");
            AppTrace.Trace(state.ToString());

            state.BeginEdit();

            state.ClearState();

            for (int i = 0; i < stateStr.Length; i++)
            {
                var c = stateStr[i];
                // Most characters set one flag. 'I' (input) and 'O' (output) take the next
                // character as a subcode, e.g. "FIIOL" sets Force, In_Ign and Out_Lights. Unknown
                // characters are skipped, and a prefix at the end of the text is ignored.
                switch (c)
                {
                    case 'F': { state.Force = true; break; }
                    case 'f': { state.Reforce = true; break; }
                    case 'S': { state.Service = true; break; }
                    case 'D': { state.Drive = true; break; }
                    case 'R': { state.Softforce = true; break; }
                    case 'r': { state.Turbo = true; break; }
                    case 'd': { state.StartDrive = true; break; }
                    case 'P': { state.Panic = true; break; }
                    case 'A': { state.Ahj = true; break; }
                    case 'B': { state.Lock = true; break; }
                    case 'L': { state.AkkumLow = true; break; }
                    case 'Z': { state.AkkumOff = true; break; }
                    case 'I':
                        {
                            i++;
                            if (i >= stateStr.Length)
                            {
                                break;
                            }
                            switch (stateStr[i])
                            {
                                case 'D': { state.In_Door = true; break; }
                                case 'P': { state.In_Door2 = true; break; }
                                case 'H': { state.In_Hood = true; break; }
                                case 'B': { state.In_Bag = true; break; }
                                case 'A': { state.In_Ahj = true; break; }
                                case 'I': { state.In_Ign = true; break; }
                            }
                            break;
                        }
                    case 'O':
                        {
                            i++;
                            if (i >= stateStr.Length)
                            {
                                break;
                            }
                            switch (stateStr[i])
                            {
                                case 'L': { state.Out_Lights = true; break; }
                                case 'D': { state.Out_Door = true; break; }
                                case 'H': { state.Out_Tormoz = true; break; }
                                case 'B': { state.Out_Disable = true; break; }
                                case 'E': { state.Out_Enable = true; break; }
                                case 'T': { state.Out_OpenBag = true; break; }
                                case 'I': { state.Out_InLignt = true; break; }
                                case 'K': { state.Out_Komfort = true; break; }
                                case '1': { state.Out_Dop1 = true; break; }
                                case '2': { state.Out_Dop2 = true; break; }
                            }
                            break;
                        }
                }
            }

            state.EndEdit();

            AppTrace.Trace("New state:");
            AppTrace.Trace(state.ToString());
        }

        /// <summary>
        /// Indices outside the phone list are ignored, so short lists do not throw on receipt.
        /// </summary>
        private void ParsePhoneMessage(string phone, Car car, int phoneIndex)
        {
            if (phoneIndex >= 0 && phoneIndex < car.Settings.Phones.Count)
            {
                car.Settings.Phones[phoneIndex].Number = phone;
                car.Settings.Phones[phoneIndex].DoValueChanged(false);
            }
        }

        /// <summary>
        /// The payload is hex pairs: the first pair is the current write position in a 16-slot
        /// ring, and each later pair is an event code. Any parse failure, such as an odd length or
        /// non-hex text, is swallowed and History keeps its old value.
        /// </summary>
        private void ParsePanicMessage(string panic, Car car)
        {
            try
            {
                var hList = new List<HistoryItem>();
                var tmpList = new List<HistoryItem>();

                for (int i = 0; i < 16; i++)
                {
                    tmpList.Add(null);
                }

                string tmpPanic = panic;
                int currIndex = Convert.ToInt32(tmpPanic.Substring(0, 2), 16);

                tmpPanic = tmpPanic.Remove(0, 2);

                for (int index = 0; index < tmpPanic.Length; index = index + 2)
                {
                    int currPosition = Convert.ToInt32(tmpPanic.Substring(index, 2), 16);
                    ECarHistoryItemType type = ECarHistoryItemType.Undefined;

                    switch (currPosition)
                    {
                        case 0: { break; }
                        //MOVEMENTS
                        case 1: { type = ECarHistoryItemType.Kick; break; }
                        case 2: { type = ECarHistoryItemType.Skew; break; }
                        case 3: { type = ECarHistoryItemType.Movement; break; }
                        case 4: { type = ECarHistoryItemType.Move; break; }
                        case 5: { type = ECarHistoryItemType.Additional; break; }

                        //INPUTS
                        case 129: { type = ECarHistoryItemType.Hood; break; }
                        case 130: { type = ECarHistoryItemType.Door; break; }
                        case 131: { type = ECarHistoryItemType.Trunk; break; }
                        case 132: { type = ECarHistoryItemType.Ignition; break; }
                        case 133: { type = ECarHistoryItemType.Drag; break; }
                        case 134: { type = ECarHistoryItemType.AkumOff; break; }
                    }

                    // Maps each event into the ring slot counted back from the current position.
                    // Example with currIndex 3: the pairs land in slots 18→2, 17→1, 16→0, then 15.
                    // One wrap step only, so a slot still outside 0..15 throws and is caught.
                    int fI = 15 - (index / 2 - currIndex);
                    if (fI < 0)
                    {
                        fI += 16;
                    }
                    if (fI > 15)
                    {
                        fI -= 16;
                    }
                    tmpList[fI] = new HistoryItem(type);
                }

                // Takes items from slot 0 up to the first empty slot, so anything after a gap is
                // dropped.
                for (int i = 0; i < tmpList.Count; i++)
                {
                    var item = tmpList[i];
                    if (item == null)
                    {
                        break;
                    }
                    hList.Add(item);
                }

                if (hList.Any(x => x.Type == ECarHistoryItemType.Undefined))
                {
                    AppTrace.Warning("История сработок содержит неизвестные элементы!!!");
                }

                // Codes not listed, including 0, are logged as a warning and left out of the
                // history.
                m_car.History = hList.Where(x => x.Type != ECarHistoryItemType.Undefined).ToList();
            }
            catch
            {
                //ignore;
            }
        }

        private void ParseTPanicMessage(string panic, Car car)
        {
            //do nothing;
        }

        //message format as folows: command [= | : | #] parameter
        //if message has incorrect format then commad is fill by empty string
        private void ParseServerMessage(string message, ref string command, ref string param)
        {
            // With no separator, param keeps the value the caller passed in. Example: "STATE=FDII"
            // gives command "STATE" and param "FDII" by removing the command text and then the
            // separator character. NUL characters are stripped from both parts.
            message = message.Trim();

            var separators = new string[] { "=", ":", "#" };

            string[] mass = message.Split(separators, StringSplitOptions.None);
            command = mass[0];

            if (mass.Length > 1)
            {
                param = message.Replace(command, string.Empty).Remove(0, 1);
            }

            command = command.Replace("\0", string.Empty);
            param = param.Replace("\0", string.Empty);
        }

        /// <summary>
        /// The CryptoKey is built from three slices: part 0 at chars 0-5, part 1 at chars 6-10 and
        /// part 2 from char 11. Short parts are padded with FillingKeyVoids. Longer parts are not
        /// truncated, and part 1 needs an existing key of at least 16 characters.
        /// </summary>
        private void SetKeyPartToCar(Car car, string keyPart, int partNumber)
        {
            int length = (partNumber == 0) ? 6 : 5;

            if (keyPart.Length < length)
            {
                var delta = length - keyPart.Length;
                for (int i = 0; i < delta; i++)
                {
                    keyPart += MagnuM.Core.Constants.FillingKeyVoids;
                }
            }

            switch (partNumber)
            {
                case 0: //secretKey
                    {
                        car.CryptoKey = keyPart + car.CryptoKey.Substring(6);
                        break;
                    }
                case 1: //cryptoKey
                    {
                        car.CryptoKey = car.CryptoKey.Substring(0, 6) + keyPart + car.CryptoKey.Substring(11, 5);
                        break;
                    }
                case 2: //UUID
                    {
                        car.CryptoKey = car.CryptoKey.Substring(0, 11) + keyPart;
                        break;
                    }
            }
        }

        /// <summary>
        /// Handshake messages go through here. Only the text before the first separator is traced,
        /// so the values themselves are not logged.
        /// </summary>
        private void SendMessage(string message)
        {
            AppTrace.Trace("Send message ---> " + message.Split(new string[] { m_separator }, StringSplitOptions.None)[0]);
            message = m_cryptoProvider.EncriptString(message, m_car.CryptoKey);
            m_dataTranfer.SendMessage(message);
        }

        #endregion Private

        #region EventHandlers

        private void OnDataTranferConnected()
        {
            if (m_car != null)
                m_car.ConnectionState = ECarConnectionState.Connecting;
        }

        private void OnDataTranferDisconnected()
        {
            if (m_car != null)
                m_car.ConnectionState = ECarConnectionState.Disconnected;
        }

        private void OnDataTranferReconnected()
        {
            // A transport-level reconnect wipes the car's cached data, which the following
            // handshake and state messages then refill.
            if (m_car != null)
                m_car.Clear();
        }

        /// <summary>
        /// Reports a transport error only when no other result has been delivered yet, because
        /// DoCallback is one-shot.
        /// </summary>
        private void OnDataTransferError(string error)
        {
            this.DoCallback(EProtoconConnectionState.ConnectionError);
        }

        private void OnDataTranferMessageRecived(string message)
        {
            // Decrypts with the key as it is at that moment. The handshake changes the key between
            // messages, so messages are only handled correctly in the order they arrive.
            message = m_cryptoProvider.DencryptString(message, m_car.CryptoKey);
            ApplyServerMess(message, m_car);
        }

        /// <summary>
        /// Besides the transport events, it installs save hooks on every phone and sensor, so edits
        /// made in settings are sent to the unit. Unsubscribe removes exactly these.
        /// </summary>
        private void Subscribe()
        {
            m_dataTranfer.Connected += this.OnDataTranferConnected;
            m_dataTranfer.Disconnected += this.OnDataTranferDisconnected;
            m_dataTranfer.MessageRecived += this.OnDataTranferMessageRecived;
            m_dataTranfer.OnReconnect += this.OnDataTranferReconnected;
            m_dataTranfer.Error += this.OnDataTransferError;

            foreach (var p in m_car.Settings.Phones)
            {
                p.SaveAction = this.OnPhoneChanged;
            }

            foreach (var s in m_car.Settings.Sensors)
            {
                s.SaveAction = this.OnSensorChanged;
            }
        }

        private void Unsubscribe()
        {
            m_dataTranfer.Connected -= this.OnDataTranferConnected;
            m_dataTranfer.Disconnected -= this.OnDataTranferDisconnected;
            m_dataTranfer.MessageRecived -= this.OnDataTranferMessageRecived;
            m_dataTranfer.OnReconnect -= this.OnDataTranferReconnected;
            m_dataTranfer.Error -= this.OnDataTransferError;

            foreach (var p in m_car.Settings.Phones)
            {
                p.SaveAction = null;
            }

            foreach (var s in m_car.Settings.Sensors)
            {
                s.SaveAction = null;
            }
        }

        /// <summary>
        /// Any single sensor change resends the disable flags and the levels of all sensors, as two
        /// separate encrypted messages.
        /// </summary>
        private void OnSensorChanged(Sensor s)
        {
            ExecuteCommand(ECarExecuteCommand.SaveSensorsState);
            ExecuteCommand(ECarExecuteCommand.SaveSensorsLevel);
        }

        /// <summary>
        /// For multi-slot phone types, tag 1-3 selects the slot. Any other tag sends nothing, and
        /// the car and monitoring phones ignore the tag.
        /// </summary>
        private void OnPhoneChanged(Phone p, int tag)
        {
            if (p.Type == ECarPhoneType.GSMMonitoring)
            {
                ExecuteCommand(ECarExecuteCommand.SaveGSMMonitoringPhone);
            }
            else
                if (p.Type == ECarPhoneType.Car)
            {
                ExecuteCommand(ECarExecuteCommand.SaveCarPhone);
            }
            else
                    if (p.Type == ECarPhoneType.VoiceNotification)
            {
                switch (tag)
                {
                    case 1: { ExecuteCommand(ECarExecuteCommand.SaveVoiceNotificationPhone1); break; }
                    case 2: { ExecuteCommand(ECarExecuteCommand.SaveVoiceNotificationPhone2); break; }
                    case 3: { ExecuteCommand(ECarExecuteCommand.SaveVoiceNotificationPhone3); break; }
                }
            }
            else
                        if (p.Type == ECarPhoneType.SMSNotification)
            {
                switch (tag)
                {
                    case 1: { ExecuteCommand(ECarExecuteCommand.SaveSMSNotificationPhone1); break; }
                    case 2: { ExecuteCommand(ECarExecuteCommand.SaveSMSNotificationPhone2); break; }
                    case 3: { ExecuteCommand(ECarExecuteCommand.SaveSMSNotificationPhone3); break; }
                }
            }
            else
                            if (p.Type == ECarPhoneType.Services)
            {
                switch (tag)
                {
                    case 1: { ExecuteCommand(ECarExecuteCommand.SaveServicesPhone1); break; }
                    case 2: { ExecuteCommand(ECarExecuteCommand.SaveServicesPhone2); break; }
                    case 3: { ExecuteCommand(ECarExecuteCommand.SaveServicesPhone3); break; }
                }
            }
        }

        /// <summary>
        /// Sends the alert as an app-wide messenger message rather than through the connect
        /// callback, so it works after the callback has been used.
        /// </summary>
        private void PublishAlertInfo(string title, string text)
        {
            IMvxMessenger messenger = Mvx.Resolve<IMvxMessenger>();
            messenger.Publish(new AlertMessage(this) { Title = title, Text = text });
        }

        #endregion EventHandlers
    }
}
