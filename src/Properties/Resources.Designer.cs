namespace Number_Guesser.Properties
{
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Number_Guesser.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap GuessMonster
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GuessMonster")));
			}
		}

		internal static global::System.Drawing.Bitmap GuessWiz
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GuessWiz")));
			}
		}
	}
}
