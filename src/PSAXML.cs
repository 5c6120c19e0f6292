/*
 * Defines the marker attributes that the dump classes put on their fields, plus
 * SupportedPanelVersionAttribute, which bounds a field to a range of panel versions. Each
 * attribute only stores names and flags given where it is used. PSAXmlElement keeps a name and
 * WriteAfter, and its subclasses add a per-item name for containers, a reference name for
 * reference lists, or a container-name flag for embedded elements.
 */
using System;

namespace psadumpschema
{
	public class PSAXMLSerialize : Attribute
	{}

	/// <summary>
	/// The parameterless constructor leaves Name null, while [PSAXml("owner-guid")] stores that
	/// string.
	/// </summary>
	public class PSAXmlAttribute : PSAXMLSerialize
	{
		private string m_name;

		public PSAXmlAttribute() { }
		public PSAXmlAttribute(string Name)
		{
			m_name = Name;
		}

		public string Name {
			get { return m_name; }
		}
	}

	public class PSAXmlText : PSAXMLSerialize
	{
		public PSAXmlText()
		{ }
	}

	public class PSAXmlElement : PSAXMLSerialize
	{
		private string m_name;
		private string m_writeAfter;


		public PSAXmlElement() { }
		public PSAXmlElement(string Name)
		{
			m_name = Name;
		}

		public string Name
		{
			get { return m_name; }
		}

		public string WriteAfter
		{
			get { return m_writeAfter; }
			set { m_writeAfter = value; }
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PSAXmlContainerElement : PSAXmlElement
	{
		public string ElementName { get; private set; }
		public bool WriteEmptyContainer { get; private set; }

		/// <summary>
		/// The container name becomes the base Name, so Name and ElementName differ, for example
		/// applications and sapp-installed.
		/// </summary>
		public PSAXmlContainerElement(string containerName, string elementName, bool writeEmptyContainer = false) : base(containerName)
		{
			ElementName = elementName;
			WriteEmptyContainer = writeEmptyContainer;
		}
	}

	public class PSAReferenceXmlElement : PSAXmlElement
	{
		private readonly string m_referenceName;

		public string ReferenceName { get { return m_referenceName; } }

		public PSAReferenceXmlElement(string name, string referenceName) : base(name)
		{
			m_referenceName = referenceName;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class PSAEmbeddedElement : PSAXmlElement
	{
		public PSAEmbeddedElement(string name)
			: base(name)
		{
			UseNameAsContainerElement = false;
		}

		public bool UseNameAsContainerElement { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	internal sealed class SupportedPanelVersionAttribute : System.Attribute
	{
		Version fromVersion;
		Version toVersion;

		/// <summary>
		/// The defaults span every version, from 0.0 up to int.MaxValue - 1 in major and minor.
		/// Named arguments such as FromVersion = "10.2.0" run after this constructor and replace a
		/// bound.
		/// </summary>
		public SupportedPanelVersionAttribute()
		{
			this.fromVersion = new Version(0, 0);
			this.toVersion = new Version(int.MaxValue - 1, int.MaxValue - 1);
		}

		public string FromVersion
		{
			get
			{
				return this.fromVersion.ToString();
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					this.fromVersion = new Version(0, 0);
					return;
				}

				// A string that Version cannot parse falls back to 0.0 instead of throwing, which
				// leaves no lower limit.
				try
				{
					this.fromVersion = new Version(value);
				}
				catch
				{
					this.fromVersion = new Version(0, 0);
				}
			}
		}


		public string ToVersion
		{
			get
			{
				return this.toVersion.ToString();
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					this.toVersion = new Version(int.MaxValue - 1, int.MaxValue - 1);
					return;
				}

				try
				{
					this.toVersion = new Version(value);
				}
				catch
				{
					this.toVersion = new Version(int.MaxValue - 1, int.MaxValue - 1);
				}
			}
		}

		public bool mustIgnore(Version ver)
		{
			Version fromVer = patchVersion(ver, fromVersion);
			Version toVer = patchVersion(ver, toVersion);

			if (fromVersion > fromVer || toVersion < toVer)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps from srcVer only the components that ver sets; Version reports an unset build or
		/// revision as -1.
		/// </summary>
		private Version patchVersion(Version srcVer, Version ver)
		{
			int notSet = -1;
			int build = notSet;
			int revision = notSet;
			int major = notSet;
			int minor = notSet;

			if (ver.Major != notSet)
			{
				major = srcVer.Major;
			}
			if (ver.Minor != notSet)
			{
				minor = srcVer.Minor;
			}
			if (ver.Build != notSet)
			{
				build = srcVer.Build;
			}
			if (ver.Revision != notSet)
			{
				revision = srcVer.Revision;
			}

			Version resVer = null;
			if (major >= 0 && minor >= 0)
			{
				if (build >= 0)
				{
					if (revision >= 0)
					{
						resVer = new Version(major, minor, build, revision);
					}
					else
					{
						resVer = new Version(major, minor, build);
					}
				}
				else
				{
					resVer = new Version(major, minor);
				}
			}
			else
			{
				resVer = new Version();
			}

			return resVer;
		}

	}
}
