/*
 * Base class for view-model objects that raises property-change notifications and keeps each child
 * element pointing at its owner. Derived setters call SetProperty, which skips unchanged values
 * and compares lists item by item. For a real change, SetPropertyInternal raises PropertyChanging,
 * clears Parent on the old value, stores the new one, points its Parent at this owner, then raises
 * PropertyChanged. Each event is paired with an overridable hook, and Parent can only be assigned
 * within the assembly.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
	public abstract class ViewModelElement : INotifyPropertyChanged
	{
		#region Public Properties

		public ViewModelElement Parent
		{
			// Raises both notifications on every assignment, with no equality check, and fires
			// each event before its hook.
			internal set
			{
				this.InvokePropertyChanging( ViewModelElement.PropertyNames.Parent );
				this.OnPropertyChanging( ViewModelElement.PropertyNames.Parent );
				this._parent = value;
				this.InvokePropertyChanged( ViewModelElement.PropertyNames.Parent );
				this.OnPropertyChanged( ViewModelElement.PropertyNames.Parent );
			}
			get
			{
				return this._parent;
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler<ViewModelElementPropertyChangingEventArgs> PropertyChanging;

		#endregion

		#region Public Methods

		/// <summary>
		/// Both null or the same instance gives true; exactly one null gives false. Otherwise items
		/// are compared by position with object.Equals, so [1,2] and a separate [1,2] give true
		/// while [2,1] gives false.
		/// </summary>
		public static bool CompareLists( IList left, IList right )
		{
			if ( object.ReferenceEquals( left, right ) )
			{
				return true;
			}

			if ( ( left == null ) ||
				 ( right == null ) )
			{
				return false;
			}

			if ( left.Count != right.Count )
			{
				return false;
			}

			for ( int i = 0; i < left.Count; i++ )
			{
				object leftItem = left[ i ];
				object rightItem = right[ i ];

				if ( !object.Equals( leftItem, rightItem ) )
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region Internal Methods

		protected void InvokePropertyChanged( string propertyName )
		{
			// Copying the delegate first means a handler unsubscribing between the null check and
			// the call cannot leave a null to invoke.
			var eventCopy = this.PropertyChanged;
			if ( eventCopy != null )
			{
				eventCopy( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}

		protected void InvokePropertyChanging( string propertyName )
		{
			var eventCopy = this.PropertyChanging;
			if ( eventCopy != null )
			{
				eventCopy( this, new ViewModelElementPropertyChangingEventArgs( propertyName ) );
			}
		}

		protected virtual void OnPropertyChanged( string propertyName )
		{
		}

		protected virtual void OnPropertyChanging( string propertyName )
		{
		}

		protected void SetProperty<TPropertyType>( ref TPropertyType backingField, TPropertyType newValue, string propertyName )
		{
			if ( !typeof( TPropertyType ).IsValueType )
			{
				if ( ( backingField == null ) &&
					 ( newValue == null ) )
				{
					return;
				}

				// Replacing a list with a different instance of equal content counts as no change,
				// so nothing is raised and no items are reparented.
				if ( ( typeof( IList ).IsAssignableFrom( typeof( TPropertyType ) ) ) &&
					 ( CompareLists( backingField as IList, newValue as IList ) ) )
				{
					return;
				}
			}

			if ( object.Equals( backingField, newValue ) )
			{
				return;
			}

			this.SetPropertyInternal( ref backingField, newValue, propertyName );
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Reparenting follows the static type argument, so a field typed as object that holds an
		/// element is left untouched. Null list items and items that are not elements are skipped.
		/// </summary>
		private static void SetParent<TPropertyType>( TPropertyType backingField, ViewModelElement parent )
		{
			if ( typeof( ViewModelElement ).IsAssignableFrom( typeof( TPropertyType ) ) )
			{
				ViewModelElement element = backingField as ViewModelElement;
				if ( element != null )
				{
					element.Parent = parent;
				}
			}
			else if ( typeof( IList ).IsAssignableFrom( typeof( TPropertyType ) ) )
			{
				IList list = backingField as IList;
				if ( list != null )
				{
					foreach ( var item in list )
					{
						if ( ( item != null ) &&
							 ( typeof( ViewModelElement ).IsAssignableFrom( item.GetType() ) ) )
						{
							var element = item as ViewModelElement;

							if ( element != null )
							{
								element.Parent = parent;
							}
						}
					}
				}
			}
		}

		private void SetPropertyInternal<TPropertyType>( ref TPropertyType backingField, TPropertyType newValue, string propertyName )
		{
			this.InvokePropertyChanging( propertyName );
			this.OnPropertyChanging( propertyName );

			// The old value is detached before the swap and the new value attached after it, so an
			// element moved out of this field stops reporting this owner.
			ViewModelElement.SetParent( backingField, null );
			backingField = newValue;
			ViewModelElement.SetParent( backingField, this );

			// Unlike the Parent setter, the hook runs here before the event.
			this.OnPropertyChanged( propertyName );
			this.InvokePropertyChanged( propertyName );
		}

		#endregion

		#region Private Data Members

		private ViewModelElement _parent = default(ViewModelElement);

		#endregion

		#region Nested Types

		public static class PropertyNames
		{
			#region Public Constants

			public const string Parent = "Parent";

			#endregion
		}

		#endregion
	}
}
