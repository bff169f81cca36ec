/*
 * Keeps one in-memory SettingsModel behind a static reader-writer lock and persists it as indented
 * UTF-8 XML through DataContractSerializer. Construction loads the file or, if it is missing or
 * does not deserialize to a SettingsModel, saves a new default model. Load returns a Clone of the
 * cached model and Save caches a Clone of its argument. Errors during saving or loading are
 * logged, not thrown.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Log;
using LeakBuster.Models;

namespace SettingsStorage;

internal class SettingsStore : ISettingsStore
{
	private SettingsModel settings;

	private static readonly ReaderWriterLockSlim SettingsLock = new ReaderWriterLockSlim();

	public SettingsModel Load()
	{
		using (SettingsLock.Read())
		{
			return settings.Clone();
		}
	}

	public void Save(SettingsModel a)
	{
		if (a == null)
		{
			return;
		}
		using (SettingsLock.Write())
		{
			// The cache is replaced before the file is written, so a failed write leaves memory
			// updated but the file stale, and the error is only logged.
			settings = a.Clone();
			try
			{
				DataContractSerializer serializer = new DataContractSerializer(typeof(SettingsModel));
				using FileStream stream = File.Open(StringLookup.StringTable.Lookup(17644), FileMode.Create);
				using XmlTextWriter xmlTextWriter = new XmlTextWriter(stream, Encoding.UTF8);
				xmlTextWriter.Formatting = Formatting.Indented;
				serializer.WriteObject(xmlTextWriter, settings);
			}
			catch (Exception e)
			{
				LogProvider.Log.Error(this, e);
			}
		}
	}

	public SettingsStore()
	{
		EnsureSettingsExist();
	}

	private void EnsureSettingsExist()
	{
		try
		{
			if (!TryLoadFromFile())
			{
				// Runs after TryLoadFromFile has left its locked block; the lock was created
				// without recursion support, so this Save must not move inside that block.
				Save(new SettingsModel());
			}
		}
		catch (Exception exception)
		{
			LogProvider.Log.Error(this, StringLookup.StringTable.Lookup(35512), exception);
		}
	}

	private bool TryLoadFromFile()
	{
		try
		{
			using (SettingsLock.Write())
			{
				if (File.Exists(StringLookup.StringTable.Lookup(17644)))
				{
					using FileStream fileStream = File.Open(StringLookup.StringTable.Lookup(17644), FileMode.Open);
					DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(SettingsModel));
					settings = dataContractSerializer.ReadObject(fileStream) as SettingsModel;
					// An object that is not a SettingsModel gives null through the as cast and so
					// returns false, which makes the constructor write defaults over the file.
					return settings != null;
				}
			}
		}
		catch (Exception exception)
		{
			LogProvider.Log.Error(this, StringLookup.StringTable.Lookup(35574), exception);
		}
		return false;
	}
}
