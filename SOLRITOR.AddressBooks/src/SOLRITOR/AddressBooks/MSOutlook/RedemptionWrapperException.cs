/*
 * Exception type that carries only a message, passed to the base Exception.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace SOLRITOR.AddressBooks.MSOutlook
{
	public class RedemptionWrapperException : Exception
	{
		public RedemptionWrapperException(string _text)
			: base(_text)
		{
		}
	}
}
