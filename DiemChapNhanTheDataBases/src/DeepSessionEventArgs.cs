using System;
using System.Collections;

using DiemChapNhanThe.Entities;
using System.Collections.Generic;

namespace DiemChapNhanThe.Data.Bases
{
	#region DeepSessionEventArgs Class
	/// <summary>
	/// Provides information about the DeepSession operation's event.
	/// </summary>
	public class DeepSessionEventArgs
	{
		#region Private members
		/// <summary>
		/// Cancel and Skip both start false, so a handler that sets neither lets the deep operation
		/// carry on unchanged.
		/// </summary>
		private bool cancel = false;
		/// <summary>
		/// Skip is a separate flag from Cancel; nothing here stops a handler from setting both.
		/// </summary>
		private bool skip = false;
		private System.Enum deepTypeValue;
		/// <summary>
		/// Left null by the constructor that takes only an entity, so handlers must check it before
		/// use.
		/// </summary>
		private System.Collections.IList currentEntityList = null;   // holds the current list that is being filled in a DeepOperation.
		/// <summary>
		/// Left null by the constructor that takes only a list; at most one of entity and list is
		/// usually supplied.
		/// </summary>
		private DiemChapNhanThe.Entities.IEntity currentEntity = null;   // holds the current entity that is being filled in a DeepOperation.
		private string currentTypePropertyKey = null;    // holds the current Type/Property that is performing this deep operation.
		/// <summary>
		/// Null after the parameterless constructor until a caller assigns the DeepSession
		/// property.
		/// </summary>
		private DeepSession deepSession = null;  // holds the DeepSession that triggers this event. 
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DiemChapNhanThe.Data.Bases.DeepSessionEventArgs"/> class.
		/// </summary>
		public DeepSessionEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiemChapNhanThe.Data.Bases.DeepSessionEventArgs"/> class.
		/// </summary>
		/// <param name="deepSession">The <see cref="DiemChapNhanThe.Data.DeepSession"/> object that triggers the event.</param>
		/// <param name="currentTypePropertyKey">The key that points to the current <see cref="System.Type/PropertyName"/> object that is executing the DeepOperation.</param>
		/// <param name="deepTypeValue">The <see cref="DiemChapNhanThe.Data.DeepLoadType"/> enumeration value that is used to indicated which type of load or filter is being used for the DeepOperation</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is being DeepLoaded.</param>
		/// <param name="list">A <see cref="System.Collections.IList"/> object that is being DeepLoaded.</param>
		public DeepSessionEventArgs(DiemChapNhanThe.Data.DeepSession deepSession, string currentTypePropertyKey, System.Enum deepTypeValue, DiemChapNhanThe.Entities.IEntity entity, System.Collections.IList list)
		{
			// Values go through the public setters without checks, so any argument, including the
			// session, may be null.
			this.DeepSession = deepSession;
			this.CurrentTypePropertyKey = currentTypePropertyKey;
			this.CurrentEntity = entity;
			this.CurrentEntityList = list;
			// Stored as System.Enum rather than a specific enum, so readers must cast it back to
			// the enum type they expect.
			this.DeepTypeValue = deepTypeValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiemChapNhanThe.Data.Bases.DeepSessionEventArgs"/> class.
		/// </summary>
		/// <param name="deepSession">The <see cref="DiemChapNhanThe.Data.DeepSession"/> object that triggers the event.</param>
		/// <param name="currentTypePropertyKey">The key that points to the current <see cref="System.Type/PropertyName"/> object that is executing the DeepOperation.</param>
		/// <param name="deepTypeValue">The <see cref="DiemChapNhanThe.Data.DeepLoadType"/> enumeration value that is used to indicated which type of load or filter is being used for the DeepOperation</param>
		/// <param name="list">A <see cref="System.Collections.IList"/> object that is being DeepLoaded.</param>
		public DeepSessionEventArgs(DiemChapNhanThe.Data.DeepSession deepSession, string currentTypePropertyKey, System.Enum deepTypeValue, System.Collections.IList list) : this(deepSession, currentTypePropertyKey, deepTypeValue, (DiemChapNhanThe.Entities.IEntity) null, list)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiemChapNhanThe.Data.Bases.DeepSessionEventArgs"/> class.
		/// </summary>
		/// <param name="deepSession">The <see cref="DiemChapNhanThe.Data.DeepSession"/> object that triggers the event.</param>
		/// <param name="currentTypePropertyKey">The key that points to the current <see cref="System.Type/PropertyName"/> object that is executing the DeepOperation.</param>
		/// <param name="deepTypeValue">The <see cref="DiemChapNhanThe.Data.DeepLoadType"/> enumeration value that is used to indicated which type of load or filter is being used for the DeepOperation</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is being DeepLoaded.</param>
		public DeepSessionEventArgs(DiemChapNhanThe.Data.DeepSession deepSession, string currentTypePropertyKey, System.Enum deepTypeValue, DiemChapNhanThe.Entities.IEntity entity) : this(deepSession, currentTypePropertyKey, deepTypeValue, entity, (System.Collections.IList) null)
		{
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets a value that indicates the <see cref="DiemChapNhanThe.Data.DeepSession"/> object that triggers the event.
		/// </summary>
		/// <value>A <see cref="DiemChapNhanThe.Data.DeepSession"/> object.</value>
		public DiemChapNhanThe.Data.DeepSession DeepSession
		{
			// Settable, so an instance built with the parameterless constructor can be filled in
			// afterwards.
			get {return deepSession;}
			set {deepSession = value;}
		}
		
		/// <summary>
		/// Gets or sets a value that indicates the <see cref="DiemChapNhanThe.Entities.IEntity"/> object that is being DeepLoaded.
		/// </summary>
		/// <value>A <see cref="DiemChapNhanThe.Entities.IEntity"/> object.</value>
		public DiemChapNhanThe.Entities.IEntity CurrentEntity
		{
			// Null when the event concerns a whole list rather than a single entity.
			get {return currentEntity;}
			set {currentEntity = value;}
		}
		
		/// <summary>
		/// Gets or sets  value that indicates the <see cref="System.Collections.IList"/> object that holds the collection of entity when a DeepOperation is executed.
		/// </summary>
		/// <value>A <see cref="System.Collections.IList"/> object.</value>
		public System.Collections.IList CurrentEntityList
		{
			// Null when the event concerns a single entity rather than a list.
			get {return currentEntityList;}
			set {currentEntityList = value;}
		}

		/// <summary>
		/// Gets or sets  value that indicates the key that points to the current <see cref="System.Type/PropertyName"/> object that is executing the DeepOperation.
		/// </summary>
		/// <value>A <see cref="System.String"/> object.</value>
		public string CurrentTypePropertyKey
		{
			get {return currentTypePropertyKey;}
			set {currentTypePropertyKey = value;}
		}

		/// <summary>
		/// Gets or sets  value that indicates the <see cref="DiemChapNhanThe.Data.DeepLoadType"/> enumeration value that is used to indicated which type of load or filter 
		///   is being used for the DeepOperation.
		/// </summary>
		/// <value>A <see cref="DiemChapNhanThe.Data.DeepLoadType"/> enum value.</value>
		public System.Enum DeepTypeValue
		{
			// Null unless a constructor or caller supplies it.
			get {return deepTypeValue;}
			set {deepTypeValue = value;}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the event should be canceled.
		/// </summary>
		/// <value><b>True</b> to cancel the event; otherwise, <b>false</b>.</value>
		public bool Cancel
		{
			// Plain field access with no side effects; acting on the flag is left to whoever
			// raised the event.
			get {return cancel;}
			set {cancel = value;}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to skip current deep loading of this entity and continue with the parent object.
		/// </summary>
		/// <value><b>True</b> to cancel the event; otherwise, <b>false</b>.</value>
		public bool Skip
		{
			// Read back by the raiser in the same way as Cancel; setting it here changes nothing
			// by itself.
			get {return skip;}
			set {skip = value;}
		}
		
		#endregion
	}
	#endregion
}
