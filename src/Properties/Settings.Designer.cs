namespace Number_Guesser.Properties
{
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Monster")]
		public string Character
		{
			get
			{
				return ((string)(this["Character"]));
			}
			set
			{
				this["Character"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowPrevious
		{
			get
			{
				return ((bool)(this["ShowPrevious"]));
			}
			set
			{
				this["ShowPrevious"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int LowNumber
		{
			get
			{
				return ((int)(this["LowNumber"]));
			}
			set
			{
				this["LowNumber"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("100")]
		public int HighNumber
		{
			get
			{
				return ((int)(this["HighNumber"]));
			}
			set
			{
				this["HighNumber"] = value;
			}
		}
	}
}
