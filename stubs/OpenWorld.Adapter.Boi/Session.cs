// Stand-in for the session, synchronization, directory and exception classes of the OpenWorld
// runtime (OpenWorld.Adapter.Boi), written from their callers. The directory reads the bus
// components from BusComponents.xml beside the runtime; the licence override is always refused.
using System;
using System.Collections.Generic;
using System.Xml;
using OpenWorld.Adapter.Boi.Servers;

namespace OpenWorld.Adapter.Boi
{
	public class BoiException : Exception
	{
		public BoiException(string message) : base(message)
		{
		}

		public BoiException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>The back end refused the call itself, for example because the function does not exist.</summary>
	public class BoiApplicationException : BoiException
	{
		public BoiApplicationException(string message) : base(message)
		{
		}
	}

	/// <summary>A synchronize met a duplicate key, a row changed meanwhile or a missing row.</summary>
	public class BoiSynchronizationException : BoiException
	{
		public BoiSynchronizationException(string message) : base(message)
		{
		}
	}

	/// <summary>Direction of a DLL-call parameter; each generator spells in, out and in/out its own way.</summary>
	public enum ScopeValue
	{
		In, IN, INPUT, INDEPENDENT, Byaccess, _IN_SCOPE,
		Out, OUT, OUTPUT, DEPENDENT, Byreference,
		INOUT, Byvalueinout
	}

	internal static class Scope
	{
		internal static bool isIn(ScopeValue scope)
		{
			return scope < ScopeValue.Out || scope >= ScopeValue.INOUT;
		}

		internal static bool isOut(ScopeValue scope)
		{
			return scope >= ScopeValue.Out;
		}
	}

	/// <summary>Credentials the managers added to it connect with.</summary>
	public class UserSession
	{
		internal readonly string m_userName, m_password;

		public UserSession()
		{
		}

		public UserSession(string userName, string password)
		{
			m_userName = userName;
			m_password = password;
		}

		/// <summary>Must come before the manager's initialize().</summary>
		public void addManager(BusinessObjectManager manager)
		{
			manager.m_session = this;
		}

		public void enableLicenseOverride(string key)
		{
			throw new BoiException("The licence server refused the licence override key");
		}

		public void enableLicenseOverrideWithId(string key, int licenseId)
		{
			throw new BoiException("The licence server refused the licence override key for licence " + licenseId);
		}
	}

	/// <summary>Synchronizes several managers at once: per back end all their changes are applied or none.</summary>
	public class Synchronization
	{
		private readonly List<BusinessObjectManager> m_managers = new List<BusinessObjectManager>();

		public void addManager(BusinessObjectManager manager)
		{
			m_managers.Add(manager);
		}

		public void execute()
		{
			Dictionary<BusComponentServer, List<RowChange>> perServer = new Dictionary<BusComponentServer, List<RowChange>>();
			List<List<RowChange>> perManager = new List<List<RowChange>>();
			foreach (BusinessObjectManager manager in m_managers)
			{
				List<RowChange> changes = manager.changes();
				perManager.Add(changes);
				if (changes.Count == 0)
					continue;
				if (!perServer.ContainsKey(manager.server))
					perServer[manager.server] = new List<RowChange>();
				perServer[manager.server].AddRange(changes);
			}
			foreach (KeyValuePair<BusComponentServer, List<RowChange>> changes in perServer)
				changes.Key.synchronize(changes.Value);
			for (int i = 0; i < m_managers.Count; i++)
				m_managers[i].commit(perManager[i]);
		}
	}

	public class Activation
	{
		internal readonly XmlElement m_settings;

		internal Activation(XmlElement settings)
		{
			m_settings = settings;
		}
	}

	/// <summary>A bus component as BusComponents.xml describes it.</summary>
	public class BusComponent
	{
		internal readonly XmlElement m_settings;

		internal BusComponent(XmlElement settings)
		{
			m_settings = settings;
		}

		/// <summary>Null when the component has no activation section (no login needed).</summary>
		public Activation getActivation()
		{
			XmlElement activation = m_settings["activation"];
			return activation == null ? null : new Activation(activation);
		}

		public bool hasDefaultUserName()
		{
			XmlElement activation = m_settings["activation"];
			return activation != null && activation.GetAttribute("defaultUserName").Length > 0;
		}
	}

	/// <summary>The configured bus components: BusComponents.xml beside the runtime names each one and the class serving it.</summary>
	public class Directory
	{
		private static readonly Dictionary<string, BusComponentServer> s_servers = new Dictionary<string, BusComponentServer>();
		private readonly XmlDocument m_settings = new XmlDocument();

		public Directory()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Directory).Assembly.Location), "BusComponents.xml");
			try
			{
				m_settings.Load(file);
			}
			catch (Exception e)
			{
				throw new BoiException("Cannot read the bus components from " + file + ": " + e.Message, e);
			}
		}

		public Array listAllBusComponentIds()
		{
			List<string> ids = new List<string>();
			foreach (XmlElement component in m_settings.DocumentElement.SelectNodes("busComponent"))
				ids.Add(component.GetAttribute("id"));
			return ids.ToArray();
		}

		public BusComponent getBusComponent(string id)
		{
			foreach (XmlElement component in m_settings.DocumentElement.SelectNodes("busComponent"))
				if (component.GetAttribute("id") == id)
					return new BusComponent(component);
			throw new BoiException("Bus component '" + id + "' is not configured");
		}

		/// <summary>The server of a bus component, one per component in the process, so all managers share its data.</summary>
		internal static BusComponentServer connect(string id, UserSession session)
		{
			BusComponentServer server;
			lock (s_servers)
			{
				if (!s_servers.TryGetValue(id ?? "", out server))
				{
					XmlElement settings = new Directory().getBusComponent(id).m_settings;
					Type type = Type.GetType(settings.GetAttribute("class"));
					if (type == null)
						throw new BoiException("The class '" + settings.GetAttribute("class") + "' serving bus component '" + id + "' cannot be loaded");
					server = (BusComponentServer) Activator.CreateInstance(type);
					server.Settings = settings;
					s_servers[id] = server;
				}
			}
			server.open(session == null ? null : session.m_userName, session == null ? null : session.m_password);
			return server;
		}
	}
}

namespace OpenWorld
{
	/// <summary>Marks the namespace, which the wrappers import without using anything from it.</summary>
	internal static class NamespaceMarker
	{
	}
}

namespace OpenWorld.Boot.Mdk
{
	/// <summary>Marks the namespace, which the wrappers import without using anything from it.</summary>
	internal static class NamespaceMarker
	{
	}
}
