using System;

namespace SOLRITOR.Utils.SingleInstanceApplication
{
	/// <summary>
	/// Handed out through remoting so that another instance can reach the enforcer by reference.
	/// </summary>
	internal class SingleInstanceProxy : MarshalByRefObject
	{
		private ISingleInstanceEnforcer enforcer;

		/// <summary>
		/// Initializes a new instance of the <see cref="SingleInstanceProxy"/> class.
		/// </summary>
		/// <param name="enforcer">The enforcer.</param>
		public SingleInstanceProxy(ISingleInstanceEnforcer enforcer)
		{
			if (enforcer == null)
			{
				throw new ArgumentNullException("enforcer", "enforcer cannot be null.");
			}

			this.enforcer = enforcer;
		}

		public override object InitializeLifetimeService()
		{
			// A null lease means the remoted object never expires while the process lives.
			return null;
		}

		/// <summary>
		/// Gets the enforcer.
		/// </summary>
		public ISingleInstanceEnforcer Enforcer
		{

			get { return this.enforcer; }
		}
	}
}
