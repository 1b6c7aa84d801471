using System;

namespace CybeRa.UIBlocks.SmsRepository
{
	/// <summary>
	/// ALL SmsRepository exceptions inherit from FileSystemException class allowing simple handling of exceptio common for all file systems.
	/// </summary>
	public abstract class FileSystemException : Exception
	{
		protected FileSystemException() { }
	}

	/// <summary>
	/// CreateFolder operation failed because another Folder with the same name already exists in the same parent
	/// </summary>
	public class NameAlreadyExistsException : FileSystemException
	{
		private string name;
		public string Name { get { return name; } }
		/// <summary>
		/// The text is built from the stored name each time it is read, so the base Exception
		/// message is never used.
		/// </summary>
		public override string Message
		{
			get
			{
				return String.Format("The name of the object '{0}' already exists.", name);
			}
		}
		public NameAlreadyExistsException(string name) { this.name = name; }
	}

	/// <summary>
	/// Thrown when operation cannot be done. A message describing the problem is provided.
	/// </summary>
	public class OperationFailedException : FileSystemException
	{
		private string message;
		/// <summary>
		/// Overrides Message because the base constructor is never given the text.
		/// </summary>
		public override string Message { get { return message; } }

		public OperationFailedException(string message) { this.message = message; }
	}

	/// <summary>
	/// Derives from Exception, not FileSystemException, so handlers for FileSystemException do not
	/// catch database errors.
	/// </summary>
	public class DatabaseException : Exception
	{
		protected string message;
		public override string Message { get { return message; } }
		/// <summary>
		/// Gives an empty message instead of null so callers can show Message without a null check.
		/// </summary>
		public DatabaseException() { message = ""; }

		public DatabaseException(string message) { this.message = message; }
	}

	public class ConnectionErrorException : DatabaseException
	{
		/// <summary>
		/// Sets the inherited field directly; the base constructor used before it is the
		/// parameterless one, which first sets the message to "".
		/// </summary>
		public ConnectionErrorException(string message) { this.message = message; }
	}

	public class SQLQueryErrorException : DatabaseException
	{
		public SQLQueryErrorException(string message) { this.message = message; }
	}

	public class DbOperationFailedException : DatabaseException
	{
		public DbOperationFailedException(string message) { this.message = message; }
	}
}
