// Stand-in for the core of LotusAPI, the vendor's vision library (not served by any registry):
// the logger with its sinks, the library start-up, and the JSON document type, which hands the
// JSON work on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LotusAPI
{
    public enum LogLevel { Trace, Debug, Info, Warn, Error }

    public interface ILogger
    {
        void Write(DateTime time, LogLevel level, string message);
    }

    /// <summary>Writes each line to the console and to every added sink, from any thread.</summary>
    public static class Logger
    {
        private static readonly List<ILogger> _sinks = new List<ILogger>();

        public static void Add(ILogger sink)
        {
            lock (_sinks) _sinks.Add(sink);
        }
        public static void Trace(string msg) => Write(LogLevel.Trace, msg);
        public static void Debug(string msg) => Write(LogLevel.Debug, msg);
        public static void Info(string msg) => Write(LogLevel.Info, msg);
        public static void Warn(string msg) => Write(LogLevel.Warn, msg);
        public static void Error(string msg) => Write(LogLevel.Error, msg);

        private static void Write(LogLevel level, string msg)
        {
            var now = DateTime.Now;
            Console.WriteLine($"{now:HH:mm:ss.fff} [{level.ToString().ToUpper()}] {msg}");
            ILogger[] sinks;
            lock (_sinks) sinks = _sinks.ToArray();
            foreach (var s in sinks)
                s.Write(now, level, msg);
        }
    }

    public static class Library
    {
        public static void Initialize()
        {
            Logger.Info("LotusAPI stand-in initialized");
            Logger.Debug($"Runtime {Environment.Version} on {Environment.OSVersion}");
        }
    }

    /// <summary>A JSON node (document, object, array or value).</summary>
    public class Json
    {
        public JToken Token { get; }

        public Json(JToken token)
        {
            Token = token;
        }
        public static Json FromObject(object o) => new Json(JToken.FromObject(o));
        public static Json ReadFromFile(string path) => new Json(JToken.Parse(File.ReadAllText(path)));
        public static void WriteToFile(string path, Json doc) => File.WriteAllText(path, doc.Token.ToString(Formatting.Indented));

        /// <summary>The child node under the key, or null when there is none.</summary>
        public Json this[string key]
        {
            get
            {
                var t = (Token as JObject)?[key];
                return t == null ? null : new Json(t);
            }
        }
        public bool Contains(string key) => (Token as JObject)?.ContainsKey(key) == true;
        public string GetString(string defaultValue) => Token.Type == JTokenType.String ? (string)Token : defaultValue;
    }
}

namespace LotusAPI.Utils
{
    public static class JsonUtils
    {
        /// <summary>Reads a node into T; a missing node gives default(T). Newtonsoft reads the public
        /// instance members, the only flags the callers pass.</summary>
        public static T Read<T>(Json node, BindingFlags flags) => node == null ? default(T) : node.Token.ToObject<T>();
    }
}
