using System;
using System.Data.Common;
using System.Collections;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	#region CommandEventArgs Class
	/// <summary>
	/// Provides information about the DbCommand operation's event.
	/// </summary>
	public class CommandEventArgs
	{
		#region Private members
		/// <summary>
		/// Set only by the constructors that take a list; otherwise it stays null.
		/// </summary>
		private System.Collections.IList currentEntityList = null;   // holds the current list that is being operated on.
		private DiemChapNhanThe.Entities.IEntity currentEntity = null;   // holds the current entity that is being operation on.
		/// <summary>
		/// Has no initialiser, so the parameterless constructor leaves Command null.
		/// </summary>
		private System.Data.Common.DbCommand command;
		/// <summary>
		/// A free-form name supplied by the caller; it is never checked against a real method.
		/// </summary>
		private string methodName = null;    // holds the current method in which the DbCommand is executing.
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SyreVio.Data.CommandEventArgs"/> class.
		/// </summary>
		public CommandEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyreVio.Data.CommandEventArgs"/> class.
		/// </summary>
		/// <param name="command">The <see cref="DbCommand"/> object that triggers the event.</param>
		/// <param name="methodName">The method calling the DbCommand.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is currently being called.</param>
		/// <param name="list">A <see cref="System.Collections.IList"/> object that is currently being called.</param>
		public CommandEventArgs(DbCommand command, string methodName, DiemChapNhanThe.Entities.IEntity entity, System.Collections.IList list)
		{
			// Arguments are stored without validation, so a null command is accepted.
			this.Command = command;
			MethodName = methodName;
			CurrentEntity = entity;
			CurrentEntityList = list;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyreVio.Data.CommandEventArgs"/> class.
		/// </summary>
		/// <param name="command">The <see cref="DbCommand"/> object that triggers the event.</param>
		/// <param name="methodName">The method calling the DbCommand.</param>
		/// <param name="list">A <see cref="System.Collections.IList"/> object that is currently being called.</param>
		public CommandEventArgs(DbCommand command, string methodName, System.Collections.IList list) : this(command, methodName, (DiemChapNhanThe.Entities.IEntity) null, list)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyreVio.Data.CommandEventArgs"/> class.
		/// </summary>
		/// <param name="command">The <see cref="DbCommand"/> object that triggers the event.</param>
		/// <param name="methodName">The method calling the DbCommand.</param>
		public CommandEventArgs(DbCommand command, string methodName) : this(command, methodName, (DiemChapNhanThe.Entities.IEntity) null, (System.Collections.IList) null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyreVio.Data.CommandEventArgs"/> class.
		/// </summary>
		/// <param name="command">The <see cref="DbCommand"/> object that triggers the event.</param>
		/// <param name="methodName">The method calling the DbCommand.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is currently being called.</param>
		public CommandEventArgs(DbCommand command, string methodName, DiemChapNhanThe.Entities.IEntity entity) : this(command, methodName, entity, (System.Collections.IList) null)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets a value that indicates the <see cref="DbCommand"/> object that triggers the event.
		/// </summary>
		/// <value>A <see cref="DbCommand"/> object.</value>
		public System.Data.Common.DbCommand Command
		{
			// Settable, so an instance built with the parameterless constructor can receive its
			// command later.
			get {return command;}
			set {command = value;}
		}

		/// <summary>
		/// Gets or sets a value that indicates the method name callen the DbCommand object.
		/// This property is read/write.
		/// </summary>
		/// <value>A <see cref="System.String"/> object.</value>
		public string MethodName
		{
			// Returns whatever string the caller passed, including null.
			get {return methodName;}
			set {methodName = value;}
		}

		/// <summary>
		/// Gets or sets a value that indicates the <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is being called by a SqlProvider.
		/// </summary>
		/// <value>A <see cref="DiemChapNhanThe.Entities.IEntity"/> object.</value>
		public DiemChapNhanThe.Entities.IEntity CurrentEntity
		{
			// Null when the command works on a list or on no entity at all.
			get {return currentEntity;}
			set {currentEntity = value;}
		}
		
		/// <summary>
		/// Gets or sets value that indicates the <see cref="System.Collections.IList"/> object that holds the collection of entity that is being called.
		/// </summary>
		/// <value>A <see cref="System.Collections.IList"/> object.</value>
		public System.Collections.IList CurrentEntityList
		{
			// Null unless the list-taking constructor was used or a caller assigns it later.
			get {return currentEntityList;}
			set {currentEntityList = value;}
		}

		#endregion
	}
	#endregion
}
