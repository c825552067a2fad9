/*
 * Holds one application's configuration as a list of section objects (Common, Sessions,
 * Persistent, or custom ones) that are read from and written back through a single IConfigSource.
 * Load reads the source as UTF-8 and creates one reader per requested section type. It wraps each
 * reader in its typed ConfigData, runs an optional migration on the readers and forwards every
 * section's value-change event through ConfigValueChanged. The indexer and the Common, Sessions
 * and Persistent properties search the loaded list, so they need Load first. Validate and
 * CopyConfig compare or copy another instance's Common values key by key, and Save writes the
 * sections that are not ignored back to the source.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using IxvaTor.Shared.Config.Data.Reader;
using IxvaTor.Shared.Config.Data.Types;
using IxvaTor.Shared.Config.Factory;
using IxvaTor.Shared.Extension;

#endregion

namespace IxvaTor.Shared.Config
{
	public sealed class AppConfigData : IAppConfigData
	{
		#region Fields

		/// <summary>
		/// Section names that createReader passes to IConfigSource.CreateReader for the three
		/// built-in section types.
		/// </summary>
		public const string CommonSection = "Settings";
		public const string SessionSection = "Sessions";
		public const string PersistentSection = "Persistent";

		private readonly IConfigSource mSource;
		/// <summary>
		/// One reader per loaded section type, rebuilt on every Load. Dictionary.Add makes a type
		/// repeated in one Load call throw ArgumentException.
		/// </summary>
		private readonly Dictionary<ConfigSectionType, IConfigReader> mReaders = new Dictionary<ConfigSectionType, IConfigReader>();

		/// <summary>
		/// Loaded sections in load order. The indexer uses the first section that registers an
		/// option, so the order decides which section wins when two register the same name.
		/// </summary>
		private List<ConfigData> mConfigs = new List<ConfigData>();

		/// <summary>
		/// Passed as-is to IConfigSource.Save; the source decides how these names are matched.
		/// </summary>
		public List<string> IgnoreFields { get; } = new List<string>();

		/// <summary>
		/// Section types that Save leaves out; an empty list saves every loaded section.
		/// </summary>
		public List<ConfigSectionType> IgnoreSection { get; } = new List<ConfigSectionType>();

		public event EventHandler<AppConfigDataValueChangedEventArgs> ConfigValueChanged;

		#endregion

		#region .ctor

		public AppConfigData(string name, ConfigDataType type, IConfigSource source)
		{
			Name = name;
			Type = type;
			mSource = source;
		}

		#endregion

		public IConfigMigration Migration { get; set; }

		public IConfigSource Source
		{
			get { return mSource; }
		}

		/// <summary>
		/// Compares each registered Common option of config with the same option here, using the
		/// value type that config reports for the key. Returns false only when config.Common has no
		/// keys. Throws a plain Exception at the first option that differs, and otherwise returns
		/// true. The option named sensorandbrakeconfig is never compared.
		/// </summary>
		public bool Validate(AppConfigData config, IEnumerable<ConfigValueTag> tags = null)
		{
			bool validate = false;

			if (!config.Common.Keys.Any())
				return false;

			// Tag filter: null tags, or a single Unspecified tag, compares every key. A single
			// other tag, or two or more tags of any kind, compares only keys whose tag is in the
			// list; for example, tags {Unspecified, another tag} still filters.
			if (tags != null)
			{
				if (tags.Count() == 1)
				{
					validate = tags.FirstOrDefault() != ConfigValueTag.Unspecified;
				}
				else
				{
					validate = true;
				}
			}

			bool valid = true;

			foreach (string key in config.Common.Keys)
			{
				// Keys that this instance does not register are skipped rather than counted as
				// differences.
				if (Common.IsOptionRegistered(key) && key != "sensorandbrakeconfig")
				{
					var info = config.Common.GetTypeInfo(key);

					if (validate && !tags.Contains(info.Tag))
					{
						continue;
					}

					switch (info.ValueType)
					{
						case ConfigValueType.Int:
							if (Common.GetInt(key) != config.Common.GetInt(key))
							{
								valid = false;
							}
							break;
						case ConfigValueType.Float:
							if (Common.GetFloat(key) != config.Common.GetFloat(key))
							{
								valid = false;
							}
							break;
						case ConfigValueType.Double:
							if (Common.GetDouble(key) != config.Common.GetDouble(key))
							{
								valid = false;
							}
							break;
						case ConfigValueType.String:
							if (Common.GetString(key) != config.Common.GetString(key))
							{
								valid = false;
							}
							break;
						case ConfigValueType.Bool:
							if (Common.GetBool(key) != config.Common.GetBool(key))
							{
								valid = false;
							}
							break;
						case ConfigValueType.RGBString:
							{
								// Colors count as equal when R, G and B match; alpha is not
								// compared.
								var curColor = Common.GetColor(key, default(System.Drawing.Color));
								var ncurColor = config.Common.GetColor(key, default(System.Drawing.Color));
								if (curColor.R != ncurColor.R)
								{
									valid = false;
								}

								if (curColor.G != ncurColor.G)
								{
									valid = false;
								}

								if (curColor.B != ncurColor.B)
								{
									valid = false;
								}
								break;
							}

						case ConfigValueType.ColorNameString:
							{
								var curColor = Common.GetColorByName(key);
								var ncurColor = config.Common.GetColorByName(key);
								if (curColor.R != ncurColor.R)
								{
									valid = false;
								}

								if (curColor.G != ncurColor.G)
								{
									valid = false;
								}

								if (curColor.B != ncurColor.B)
								{
									valid = false;
								}

								if (curColor.R != ncurColor.R)
								{
									valid = false;
								}

								if (curColor.G != ncurColor.G)
								{
									valid = false;
								}

								if (curColor.B != ncurColor.B)
								{
									valid = false;
								}
								break;
							}


						case ConfigValueType.Point:
							{
								var curValue = Common.GetPoint(key);
								var ncurValue = config.Common.GetPoint(key);
								if (curValue.X != ncurValue.X)
								{
									valid = false;
								}

								if (ncurValue.Y != curValue.Y)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.Size:
							{
								var curValue = Common.GetSize(key);
								var ncurValue = config.Common.GetSize(key);
								if (curValue.Width != ncurValue.Width)
								{
									valid = false;
								}

								if (curValue.Height != ncurValue.Height)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.Font:
							{
								// Fonts count as equal when both are null, or when size and name
								// match; other font properties are not compared.
								var curValue = Common.GetFont(key, null);
								var ncurValue = config.Common.GetFont(key, null);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else
									{
										if (curValue.Size != ncurValue.Size)
										{
											valid = false;
										}

										if (curValue.Name != ncurValue.Name)
										{
											valid = false;
										}
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.DoubleArray:
							{
								// For each array type, null on both sides is equal and null on one
								// side differs; otherwise ByElementEquals decides.
								double[] curValue = Common.GetArray<double>(key);
								double[] ncurValue = config.Common.GetArray<double>(key);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else if (!curValue.ByElementEquals(ncurValue))
									{
										valid = false;
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.Int32Array:
							{
								int[] curValue = Common.GetArray<int>(key);
								int[] ncurValue = config.Common.GetArray<int>(key);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else if (!curValue.ByElementEquals(ncurValue))
									{
										valid = false;
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.BoolArray:
							{
								bool[] curValue = Common.GetArray<bool>(key);
								bool[] ncurValue = config.Common.GetArray<bool>(key);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else if (!curValue.ByElementEquals(ncurValue))
									{
										valid = false;
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.StringArray:
							{
								string[] curValue = Common.GetArray<string>(key);
								string[] ncurValue = config.Common.GetArray<string>(key);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else if (!curValue.ByElementEquals(ncurValue))
									{
										valid = false;
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.Margins:
							{
								var curValue = Common.GetMargins(key, null);
								var ncurValue = config.Common.GetMargins(key, null);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else
									{
										if (curValue.Bottom != ncurValue.Bottom)
										{
											valid = false;
										}

										if (curValue.Left != ncurValue.Left)
										{
											valid = false;
										}

										if (curValue.Top != ncurValue.Top)
										{
											valid = false;
										}

										if (curValue.Right != ncurValue.Right)
										{
											valid = false;
										}
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
						case ConfigValueType.PaperSize:
							{
								var curValue = Common.GetPaperSize(key);
								var ncurValue = config.Common.GetPaperSize(key);
								if (curValue != null)
								{
									if (ncurValue == null)
									{
										valid = false;
									}
									else
									{
										if (curValue.Height != ncurValue.Height)
										{
											valid = false;
										}

										if (curValue.Width != ncurValue.Width)
										{
											valid = false;
										}

										if (curValue.PaperName != ncurValue.PaperName)
										{
											valid = false;
										}
									}
								}
								else if (ncurValue != null)
								{
									valid = false;
								}
								break;
							}
					}

					// valid is never reset, so it turns false only for the key just checked, and
					// the method stops here by throwing.
					if (!valid)
					{
						throw new Exception();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Copies Common values from config into this instance's Common, using the same tag filter
		/// as Validate. Unlike Validate, it does not skip sensorandbrakeconfig. Each value is read
		/// by the type config reports for the key and written with the matching setter.
		/// </summary>
		public void CopyConfig(AppConfigData config, IEnumerable<ConfigValueTag> tags = null)
		{
			bool validate = false;
			if (tags != null)
			{
				if (tags.Count() == 1)
				{
					validate = tags.FirstOrDefault() != ConfigValueTag.Unspecified;
				}
				else
				{
					validate = true;
				}
			}

			// Keys not registered here are skipped, so config can carry extra options without
			// error.
			foreach (string key in config.Common.Keys)
			{
				if (Common.IsOptionRegistered(key))
				{

					var info = config.Common.GetTypeInfo(key);

					if (validate && !tags.Contains(info.Tag))
					{
						continue;
					}

					switch (info.ValueType)
					{
						case ConfigValueType.Int:
							Common[key] = config.Common.GetInt(key);
							break;
						case ConfigValueType.Float:
							// Float and Double values are converted from the raw stored value with
							// TryToFloat and TryToDouble.
							Common[key] = config.Common[key].TryToFloat();
							break;
						case ConfigValueType.Double:
							Common[key] = config.Common[key].TryToDouble();
							break;
						case ConfigValueType.String:
							// String, Bool and Font values are copied as the text returned by the
							// raw value's ToString().
							Common[key] = config.Common[key].ToString();
							break;
						case ConfigValueType.Bool:
							Common[key] = config.Common[key].ToString();
							break;
						case ConfigValueType.RGBString:
							Common.SetColor(key, config.Common.GetColor(key, default(System.Drawing.Color)));
							break;
						case ConfigValueType.ColorNameString:
							Common.SetColorByName(key, config.Common.GetColorByName(key));
							break;
						case ConfigValueType.Point:
							Common.SetPoint(key, config.Common.GetPoint(key));
							break;
						case ConfigValueType.Size:
							Common.SetSize(key, config.Common.GetSize(key));
							break;
						case ConfigValueType.Font:
							Common[key] = config.Common[key].ToString();
							break;
						case ConfigValueType.DoubleArray:
							Common.SetDoubleArray(key, config.Common.GetArray<double>(key));
							break;
						case ConfigValueType.Int32Array:
							Common.SetIntArray(key, config.Common.GetArray<int>(key));
							break;
						case ConfigValueType.BoolArray:
							Common.SetBoolArray(key, config.Common.GetArray<bool>(key));
							break;
						case ConfigValueType.StringArray:
							Common.SetStringArray(key, config.Common.GetArray<string>(key));
							break;
						case ConfigValueType.Margins:
							Common.SetMargins(key, config.Common.GetMargins(key, null));
							break;
						case ConfigValueType.PaperSize:
							Common.SetPaperSize(key, config.Common.GetPaperSize(key));
							break;
					}
				}
			}
		}

		#region IConfigData Members

		/// <summary>
		/// Searches sections in load order and uses the first one that registers optionName. First
		/// throws InvalidOperationException when no section does, which includes before Load.
		/// </summary>
		public object this[string optionName]
		{
			get
			{
				return mConfigs.First(c => c.IsOptionRegistered(optionName))[optionName];
			}
			set
			{
				mConfigs.First(c => c.IsOptionRegistered(optionName))[optionName] = value;
			}
		}

		public string Name { get; }

		public ConfigDataType Type { get; }

		public IEnumerable<ConfigSectionType> AvailableConfigs
		{
			get { return mConfigs.Select(c => c.Type); }
		}

		/// <summary>
		/// True when any loaded section read at least one option; false before Load or when no
		/// section loaded any option.
		/// </summary>
		public bool IsValid
		{
			get { return mConfigs.Any(c => c.TotalLoadedOptions > 0); }
		}

		public CommonConfigData Common
		{
			// Throws InvalidOperationException when Load did not include Common; Sessions and
			// Persistent below behave the same way.
			get { return (CommonConfigData)mConfigs.First(c => c.Type == ConfigSectionType.Common); }
		}

		public SessionConfigData Sessions
		{
			get { return (SessionConfigData)mConfigs.First(c => c.Type == ConfigSectionType.Sessions); }
		}

		public PersistentConfigData Persistent
		{
			get { return (PersistentConfigData)mConfigs.First(c => c.Type == ConfigSectionType.Persistent); }
		}

		/// <summary>
		/// Custom sections are appended after the loaded ones, so earlier sections win indexer
		/// lookups. The next Load clears them, and they are not hooked to ConfigValueChanged.
		/// </summary>
		public void AddCustomConfig(ConfigData config)
		{
			mConfigs.Add(config);
		}

		public T GetCustomConfig<T>() where T : ConfigData
		{
			// Returns the first section of type T, or null when none is present.
			return (T)mConfigs.FirstOrDefault(c => c is T);
		}

		public bool Loaded { get; private set; }

		#endregion

		#region Load methods

		/// <summary>
		/// Maps a built-in section type to its section name and asks the source for a reader; any
		/// other type throws NotImplementedException.
		/// </summary>
		private IConfigReader createReader(ConfigSectionType type)
		{
			string sectionName = string.Empty;

			switch (type)
			{
				case ConfigSectionType.Persistent:
					sectionName = PersistentSection;
					break;
				case ConfigSectionType.Common:
					sectionName = CommonSection;
					break;
				case ConfigSectionType.Sessions:
					sectionName = SessionSection;
					break;
				default:
					throw new NotImplementedException();
			}

			return mSource.CreateReader(sectionName);
		}

		private ConfigData createConfigData(ConfigSectionType type, IDictionary<ConfigSectionType, IConfigReader> readers)
		{
			// FirstOrDefault gives a null reader when type has no entry. Load only passes types
			// taken from readers itself, so the entry is present.
			var reader = readers.FirstOrDefault(r => r.Key == type).Value;

			switch (type)
			{
				case ConfigSectionType.Persistent:
					return new PersistentConfigData(reader);
				case ConfigSectionType.Common:
					return new CommonConfigData(reader);
				case ConfigSectionType.Sessions:
					return new SessionConfigData(reader);
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// A null array loads all three built-in sections, but calling Load() with no arguments
		/// passes an empty array and loads none. The source is loaded before any reader is created
		/// from it. Migration runs only after the section objects are built. Loaded stays true once
		/// set.
		/// </summary>
		public void Load(params ConfigSectionType[] types)
		{
			System.Text.Encoding encodng = System.Text.Encoding.UTF8;

			mSource.Load(encodng);
			mReaders.Clear();
			mConfigs.Clear();

			var availableTypes = new List<ConfigSectionType>();
			availableTypes.AddRange(types == null ? new[] { ConfigSectionType.Persistent, ConfigSectionType.Common, ConfigSectionType.Sessions } : types);
			availableTypes.ForEach(t => mReaders.Add(t, createReader(t)));
			mReaders.ForEach(r => mConfigs.Add(createConfigData(r.Key, mReaders)));

			if (Migration != null)
			{
				mReaders.ForEach(c => c.Value.OnMigrate(Migration));
			}

			// Every section that Load builds reports its changes through onConfigValueChanged.
			mConfigs.ForEach(c => c.ConfigValueChanged += onConfigValueChanged);
			Loaded = true;
		}

		/// <summary>
		/// Data is null when the sender is not a ConfigData.
		/// </summary>
		private void onConfigValueChanged(object sender, ConfigValueEventArgs e)
		{
			if (ConfigValueChanged != null)
			{
				ConfigValueChanged(sender, new AppConfigDataValueChangedEventArgs()
				{
					Data = sender as ConfigData,
					Name = e.Name,
					Value = e.NewValue
				});
			}
		}

		/// <summary>
		/// Writes through the same source in UTF-8, the encoding Load reads with.
		/// </summary>
		public void Save()
		{
			var configs = new List<ConfigData>();
			if (IgnoreSection.Count == 0)
			{
				configs.AddRange(mConfigs);
			}
			else
			{
				foreach (var config in mConfigs)
				{
					if (!IgnoreSection.Contains(config.Type))
					{
						configs.Add(config);
					}
				}
			}

			mSource.Save(configs, IgnoreFields, System.Text.Encoding.UTF8);
		}

		#endregion
	}

	/// <summary>
	/// Payload of ConfigValueChanged: the section that changed, the option name and the new value.
	/// </summary>
	public sealed class AppConfigDataValueChangedEventArgs
	{
		public ConfigData Data { get; set; }

		public string Name { get; set; }

		public object Value { get; set; }
	}

}
