// A fresh game through host/ for each test: a new prefs file, a fixed seed, and the scripts'
// statics as they are when the process starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public sealed class Play : IDisposable
	{
		public readonly string PrefsFile = Path.GetTempFileName();
		public readonly Session Session;
		/// <summary>Set by a test whose job makes the scripts throw, as the game would.</summary>
		public bool ErrorsExpected;

		public Play(params (string key, object value)[] prefs) : this(7, null, prefs) { }

		public Play(int seed, string preset, params (string key, object value)[] prefs)
		{
			ResetStatics();
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
			Engine.Reset();
			foreach (var (key, value) in prefs)
			{
				if (value is int) PlayerPrefs.SetInt(key, (int)value);
				else if (value is float) PlayerPrefs.SetFloat(key, (float)value);
				else PlayerPrefs.SetString(key, (string)value);
			}
			PlayerPrefs.Save();
			Session = new Session(seed, PrefsFile, preset);
		}

		public Play Do(params string[] commands)
		{
			foreach (var c in commands) Session.Run(c);
			return this;
		}

		public string Scene { get { return Session.Scene; } }

		public List<string> Look() { return Session.Look(); }

		/// <summary>The lines the game printed (scene loads, achievements, ads, analytics).</summary>
		public List<string> Printed { get { return Engine.Lines; } }

		public void Dispose()
		{
			File.Delete(PrefsFile);
			Environment.SetEnvironmentVariable("ADS_OFFLINE", null);
			if (!ErrorsExpected) Assert.Empty(Engine.Errors);
		}

		// Each test is a new launch: statics go back to their initial values. A type initializer
		// runs once a process (invoking it again does nothing), so a static it filled with an
		// object (oClick.ListaEcrans) gets a new one of that type.
		static Dictionary<FieldInfo, Type> statics;

		static void ResetStatics()
		{
			if (statics == null)
			{
				statics = new Dictionary<FieldInfo, Type>();
				foreach (var type in typeof(oClick).Assembly.GetTypes())
				{
					if (type.ContainsGenericParameters) continue;
					foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.FieldType.IsValueType ? null : f.GetValue(null)?.GetType();
				}
			}
			foreach (var (f, made) in statics)
				f.SetValue(null, made != null ? Activator.CreateInstance(made) : f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}
	}
}
