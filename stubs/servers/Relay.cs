// Stand-in for the MagnuM car-alarm relay server that the MagnuM app (008) reaches at
// terminal-server.example:8082 (the run points that name at 127.0.0.1). It plays the relay's part of the
// app's Protocol_1 and stands in for the cars behind it: it knows each car by IMEI with its secret key and
// personal code, keeps the car's state, applies the commands it is sent and answers with the new state.
//   dotnet run --project stubs/servers -- relay [port] <IMEI>:<secret key>:<personal code> ... [NAME=value ...]
// NAME=value gives every car a starting value it reports after the handshake (MODEL, STATE, BALANCE, TEMP,
// TGSM, VOUT, GPS, SENSORS, SENSLEVS, PHONE0-9, PANIC).
// Lines are "Z:" + Base64 + "\n"; the text is AES-128-CBC (zero IV, PKCS7) under a 16-character key:
// secret key [0-5], registry [6-10], key part [11-15], each '%'-padded, starting from "1234567890ABCDEF".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

[Server("relay")]
public static class Relay
{
    private class Car
    {
        public string Imei, Secret, Code;
        public List<string> State = new List<string>();
        public Dictionary<string, string> Values = new Dictionary<string, string>();
    }

    // What each CMD=NN does to the state: + sets a flag, - clears it ("IB" is an input, "O1" an output).
    private static readonly Dictionary<string, string> Commands = new Dictionary<string, string>
    {
        { "01", "+F" }, { "02", "-F -S -B -P" }, { "03", "+S" }, { "05", "+P" }, { "06", "-P" },
        { "07", "+A" }, { "08", "-A" }, { "09", "+B -D -d" }, { "12", "+IB" }, { "13", "+O1" }, { "14", "-O1" },
        { "16", "+O2" }, { "17", "-O2" }, { "19", "+OK" }, { "20", "+D +II" }, { "21", "-d" }, { "25", "-f" },
        { "26", "-D -II" }
    };

    private static readonly List<Car> Cars = new List<Car>();
    private static readonly Random Random = new Random();

    public static void Run(string[] args)
    {
        int port = 8082;
        var values = new Dictionary<string, string>();
        foreach (var arg in args)
        {
            var car = arg.Split(':');
            if (car.Length == 3)
                Cars.Add(new Car { Imei = car[0], Secret = car[1], Code = car[2] });
            else if (arg.Contains('='))
                values[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);
            else
                port = int.Parse(arg);
        }
        foreach (var car in Cars)
        {
            car.Values = new Dictionary<string, string>(values);
            car.State = Tokens(values.ContainsKey("STATE") ? values["STATE"] : string.Empty);
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("relay: listening on 127.0.0.1:" + port + ", cars: " + string.Join(", ", Cars.Select(c => c.Imei)));
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    private static void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.UTF8);
            var key = "1234567890ABCDEF";
            Car car = null;
            string code = null;
            Action<string> send = text =>
            {
                var bytes = Encoding.UTF8.GetBytes("Z:" + Encrypt(text, key) + "\n");
                stream.Write(bytes, 0, bytes.Length);
            };

            var part = Hex(5);
            send("RDY:" + part);
            key = key.Substring(0, 11) + part;
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (!line.StartsWith("Z:") || line == "Z:PING")
                        continue;
                    var message = Decrypt(line.Substring(2), key);
                    if (message == null)
                        continue;
                    var at = message.IndexOfAny(new[] { ':', '=' });
                    var name = at < 0 ? message : message.Substring(0, at);
                    var value = at < 0 ? string.Empty : message.Substring(at + 1);
                    if (name == "ID")
                    {
                        var registry = Hex(5);
                        send("REGISTER:" + registry);
                        send("CONNECT");
                        key = key.Substring(0, 6) + registry + key.Substring(11);
                    }
                    else if (name == "CODE")
                        code = value;
                    else if (name == "IMEI" && car == null)
                    {
                        car = Cars.FirstOrDefault(c => c.Imei == value);
                        if (car == null)
                        {
                            Console.WriteLine("relay: unknown car " + value);
                            return;
                        }
                        key = car.Secret.PadRight(6, '%') + key.Substring(6);
                        if (code != car.Code)
                        {
                            Console.WriteLine("relay: " + car.Imei + " wrong code");
                            send("WRONGCODE");
                            continue;
                        }
                        Console.WriteLine("relay: " + car.Imei + " connected");
                        lock (car)
                        {
                            send("MODEL:" + (car.Values.ContainsKey("MODEL") ? car.Values["MODEL"] : string.Empty));
                            send("CLIENT");
                            send("STATE:" + string.Concat(car.State));
                            foreach (var pair in car.Values.Where(p => p.Key != "MODEL" && p.Key != "STATE"))
                                send(pair.Key + ":" + pair.Value);
                        }
                    }
                    else if (car != null && code == car.Code)
                        lock (car)
                            send(Apply(car, name, value));
                }
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// A command changes the state and is answered with it; a coordinates request with the position;
    /// a setting is kept and echoed as the car's confirmation.
    /// </summary>
    private static string Apply(Car car, string name, string value)
    {
        string answer;
        if (name == "CMD" && (value == "22" || value == "23" || value == "24"))
            answer = "GPS:" + (car.Values.ContainsKey("GPS") ? car.Values["GPS"] : string.Empty);
        else if (name == "CMD")
        {
            string change;
            if (Commands.TryGetValue(value, out change))
                foreach (var step in change.Split(' '))
                {
                    car.State.Remove(step.Substring(1));
                    if (step[0] == '+')
                        car.State.Add(step.Substring(1));
                }
            answer = "STATE:" + string.Concat(car.State);
        }
        else
        {
            car.Values[name] = value;
            answer = name + ":" + value;
        }
        Console.WriteLine("relay: " + car.Imei + " " + name + "=" + value + " -> " + answer);
        return answer;
    }

    private static List<string> Tokens(string state)
    {
        var tokens = new List<string>();
        for (int i = 0; i < state.Length; i++)
            tokens.Add((state[i] == 'I' || state[i] == 'O') && i + 1 < state.Length ? state.Substring(i++, 2) : state[i].ToString());
        return tokens;
    }

    private static string Hex(int length)
    {
        lock (Random)
            return string.Concat(Enumerable.Range(0, length).Select(_ => "0123456789ABCDEF"[Random.Next(16)]));
    }

    private static Aes Cipher(string key)
    {
        var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(key.Substring(0, 16));
        return aes;
    }

    private static string Encrypt(string text, string key)
    {
        using (var aes = Cipher(key))
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), new byte[16]));
    }

    /// <summary>
    /// Null when the text is not under this key.
    /// </summary>
    private static string Decrypt(string base64, string key)
    {
        try
        {
            using (var aes = Cipher(key))
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(base64), new byte[16])).Trim();
        }
        catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
        {
            return null;
        }
    }
}
