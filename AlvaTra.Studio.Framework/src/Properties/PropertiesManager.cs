using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Framework.Properties
{
	/// <summary>
	/// This class displays and modifies properties in tabular form
	/// </summary>
	public class PropertiesManager : PropertyGrid, IUndoOperation
	{
		/// <summary>
		/// A single shared grid. The constructor is private, and every static method below acts on
		/// this instance.
		/// </summary>
		static PropertiesManager s_instance = new PropertiesManager();

        // keep track of the view which is calling us
        object m_viewContainingProperties;

        /// <summary>
        /// Receives the label of the changed grid row, not necessarily the underlying property
        /// name, with its old and new values.
        /// </summary>
        public delegate void PropertyIsChangedEventHandler(string property, object oldValue, object newValue);
        event PropertyIsChangedEventHandler m_propChanged;

		/// <summary>
		/// construct a PropertiesManager object 
		/// </summary>
		private PropertiesManager()
		{
			InitializeComponent();
		}

        private void PropertyChanged(object sender, PropertyValueChangedEventArgs args)  
        {
            // Mono's grid passes the new value as the old one: the old one is the value shown before.
            object oldValue = m_shownValues.Contains(args.ChangedItem.Label) ? m_shownValues[args.ChangedItem.Label] : args.OldValue;
            KeepShownValues();

            // Can't do undo/redo here as this is called during the Undo/Redo
            // operation as well as during the ordinary operation.
            if (m_propChanged != null)
                m_propChanged(args.ChangedItem.Label, oldValue, args.ChangedItem.Value);
        }

        // the values shown, by label
        Hashtable m_shownValues = new Hashtable();

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            base.OnSelectedObjectsChanged(e);
            KeepShownValues();
        }

        private void KeepShownValues()
        {
            m_shownValues.Clear();
            if (SelectedObject != null)
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(SelectedObject))
                {
                    try { m_shownValues[property.DisplayName] = property.GetValue(SelectedObject); }
                    catch (Exception) { }
                }
        }

        /// <summary>
        /// Static method that can be called by anyone so show properties of an object
        /// </summary>
        /// <param name="propertyObject"></param>
        public static void ShowProperties(object propertyObject)
        {   
            // The previous view's handler and undo target are dropped, so edits to this object are
            // neither reported to that view nor undone by it.
            s_instance.m_propChanged = null;
            s_instance.m_viewContainingProperties = null;

            s_instance.SelectedObject = propertyObject;
        }

        /// <summary>
        /// Static method that can be called by anyone so show properties of an object
        /// </summary>
        /// <param name="propertyObject"></param>
        public static void ShowProperties(object propertyObject, object propsForView, PropertyIsChangedEventHandler eventHandler)
        {
            // propsForView must be an IUndoOperation and an IClipboardHandler
            if (!(propsForView is IUndoOperation)|| !(propsForView is IClipboardHandler))
                    throw new Exception("Invalid argument for method ShowProperties(1, 2, 3)");
                
            s_instance.m_propChanged = eventHandler;
            s_instance.m_viewContainingProperties = propsForView;

            s_instance.SelectedObject = propertyObject;
        }

        /// <summary>
        /// Static method that can be called by anyone force a refresh to properties event if no new object is selected
        /// </summary>
        public static void RefreshProperties()
        {
            s_instance.Refresh();
        }

        /// <summary>
        /// Static method to set the value of a property. Used during undo/redo operations
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="newValue"></param>
        public static void SetPropertyValue(string propertyName, object newValue)
        {
            object[] setMethodParam = { newValue };

            // Requires an object to be shown. The name is looked up as a public instance property
            // on the object's runtime type. A missing property or one without a public setter is
            // ignored without error.
            object shownObject = s_instance.SelectedObject;
            Type shownObjectType = shownObject.GetType();

            PropertyInfo propertyInfo = shownObjectType.GetProperty(propertyName);
            if (propertyInfo != null)
            {
                MethodInfo setMethod = propertyInfo.GetSetMethod();
                if (setMethod != null)
                {
                    setMethod.Invoke(shownObject, setMethodParam);

                    // Set since it is an object. Else if will not get refreshed
                    s_instance.SelectedObject = shownObject;  
                }
            }
        }

        public static void Initialize(string cmdId, string helpFile)
        {
            // Registers the shared grid as a pad docked on the right of the workbench.
            WorkBench.GetInstance().AddPad(cmdId, s_instance, DockingState.DockRight, true, helpFile, null);
        }

        #region IUndoOperation implementation
        /// <summary>
        /// Undo, redo and their checks forward to the view given in the three-argument
        /// ShowProperties. With no such view, they do nothing or report false.
        /// </summary>
        public void Undo()
        {
            if (m_viewContainingProperties != null)
                ((IUndoOperation)m_viewContainingProperties).Undo();
        }

        public bool CanUndo()
        {
            return  (m_viewContainingProperties != null
                        && ((IUndoOperation)m_viewContainingProperties).CanUndo());
        }

        public void Redo()
        {
            if (m_viewContainingProperties != null)
                ((IUndoOperation)m_viewContainingProperties).Redo();
        }

        public bool CanRedo()
        {
            return  (m_viewContainingProperties != null
                        && ((IUndoOperation)m_viewContainingProperties).CanRedo());
        }
        #endregion

        private void InitializeComponent()
        {
            this.PropertyValueChanged += new PropertyValueChangedEventHandler(this.PropertyChanged);
        }
    }
}
