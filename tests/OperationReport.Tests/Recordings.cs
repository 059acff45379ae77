using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace OperationReport.Tests
{
    /// <summary>
    /// One sample of a recording, written in the byte layouts the program's readers expect.
    /// </summary>
    public class Sample
    {
        public DateTime Time;
        public int Msec;
        public int Speed;
        public char Shock = 'N', Assist = 'N', Manual = 'N', Estop = 'N', Parking = 'N', SpeedOver = 'N';

        public Sample(DateTime time, int msec, int speed)
        {
            Time = time;
            Msec = msec;
            Speed = speed;
        }
    }

    /// <summary>
    /// Builds dash-cam files for the tests: a data block is a 6-byte tag, the device info, a
    /// big-endian item count and the items (GPS text, acceleration text, padding).
    /// </summary>
    public static class Recordings
    {
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "opereport-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>GPS text: msec digits, the fix flag at flagAt, then position, speed, date and time.</summary>
        public static string Gps(Sample s, int msecDigits, int flagAt, int length)
        {
            string text = s.Msec.ToString(new string('0', msecDigits)).PadRight(flagAt)
                + "A" + "3540.1234" + "N" + "13945.1234" + "E" + s.Speed.ToString("0000")
                + s.Time.ToString("yyMMdd") + s.Time.ToString("HHmmss");
            return text.PadRight(length, '0');
        }

        /// <summary>Acceleration text: msec digits, the three axes at axesAt, then the event flags.</summary>
        public static string Accel(Sample s, int msecDigits, int axesAt, int length, bool threeFlags = false)
        {
            string flags = threeFlags
                ? new string(new[] { s.Manual, s.Shock, s.Parking })
                : new string(new[] { s.Manual, s.Shock, s.Assist, s.Estop, s.Parking, s.SpeedOver });
            string text = s.Msec.ToString(new string('0', msecDigits)).PadRight(axesAt)
                + "+0010" + "-0020" + "+0030" + flags;
            return text.PadRight(length, 'N');
        }

        public static byte[] Block(string tag, string device, IEnumerable<string> items, string afterDevice = "")
        {
            var list = items.ToList();
            var bytes = new List<byte>(Encoding.ASCII.GetBytes(tag + device + afterDevice));
            bytes.Add((byte)(list.Count >> 8));
            bytes.Add((byte)list.Count);
            foreach (string item in list) bytes.AddRange(Encoding.ASCII.GetBytes(item));
            return bytes.ToArray();
        }

        /// <summary>The default item: GPS 52, acceleration 26, 46 unread bytes.</summary>
        public static IEnumerable<string> DefaultItems(IEnumerable<Sample> samples, int msecDigits = 5)
        {
            return samples.Select(s => Gps(s, msecDigits, 5, 52) + Accel(s, msecDigits, 5, 26) + new string(' ', 46));
        }

        /// <summary>Device info: shock thresholds LR/FR/TB, emergency stop, position, version, quality, HDR.</summary>
        public static string Device(int length)
        {
            return ("0500" + "0800" + "1200" + "0300" + "M" + "V1.0.0" + "H" + "W").PadRight(length, ' ');
        }

        /// <summary>A file of the given length whose data block starts at offset.</summary>
        public static void Write(string path, byte[] block, long offset, long length)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var data = new byte[Math.Max(length, offset + block.Length)];
            Array.Copy(block, 0, data, offset, block.Length);
            File.WriteAllBytes(path, data);
        }

        public static void Touch(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[0]);
        }

        /// <summary>Samples msecStep apart from start, one a second; speed 40 km/h, no events.</summary>
        public static List<Sample> Drive(DateTime start, int count, int msecStep = 1000)
        {
            return Enumerable.Range(0, count).Select(i => new Sample(start.AddSeconds(i), i * msecStep, 40)).ToList();
        }
    }
}
