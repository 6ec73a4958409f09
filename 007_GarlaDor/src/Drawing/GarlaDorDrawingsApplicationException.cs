namespace GarlaDor.Drawing
{
    using System;

    /// <summary>
    /// Application exception to which all exceptions in the API will inherit from.
    /// </summary>
    [Serializable]
    public class GarlaDorDrawingsApplicationException : ApplicationException
    {
        /// <summary>
        /// Private, so every derived exception must supply a message.
        /// </summary>
        private GarlaDorDrawingsApplicationException()
        {
            // should not be accessible
        }

        /// <summary>
        /// Creates a new GarlaDorDrawingsApplicationException.
        /// </summary>
        public GarlaDorDrawingsApplicationException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when attempting to assign attributes.
    /// </summary>
    [Serializable]
    public class CannotLoadAttributesException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Name of the attribute file that could not be loaded.
        /// </summary>
        public readonly string AttributeFile;

        /// <summary>
        /// Creates a new CannotLoadAttributesException.
        /// </summary>
        public CannotLoadAttributesException(string AttributeFile)
            : base("Could not load attributes.")
        {
            this.AttributeFile = AttributeFile;
        }
    }
    /// <summary>
    /// Exception that can occur in the API when attempting to use invalid attributes for different 
    /// objects and situations such as when an object is being modified or inserted.
    /// </summary>
    [Serializable]
    public class InvalidAttributesForOperationException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new InvalidAttributesForOperationException.
        /// </summary>
        public InvalidAttributesForOperationException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when attempting to modify a drawing that is not 
    /// activated.
    /// </summary>
    [Serializable]
    public class CannotModifyNonActiveDrawingException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotModifyNonActiveDrawingException.
        /// </summary>
        public CannotModifyNonActiveDrawingException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when attempting to insert a new drawing.
    /// </summary>
    [Serializable]
    public class CannotInsertDrawingException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotInsertDrawingException.
        /// </summary>
        public CannotInsertDrawingException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when attempting to delete the active drawing.
    /// </summary>
    [Serializable]
    public class CannotDeleteActiveDrawingException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotDeleteActiveDrawingException.
        /// </summary>
        public CannotDeleteActiveDrawingException(string Message)
            : base(Message)
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when the picker is interrupted.
    /// </summary>
    [Serializable]
    public class PickerInterruptedException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new PickerInterruptedException.
        /// </summary>
        public PickerInterruptedException()
            : base("The picker was interrupted")
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when the drawing editor is open
    /// </summary>
    [Serializable]
    public class CannotPerformOperationDrawingEditorMustBeClosedException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotPerformOperationDrawingEditorMustBeClosedException.
        /// </summary>
        public CannotPerformOperationDrawingEditorMustBeClosedException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when the numbering is not up to date.
    /// </summary>
    [Serializable]
    public class CannotPerformOperationNumberingNotUpToDate : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotPerformOperationNumberingNotUpToDate.
        /// </summary>
        public CannotPerformOperationNumberingNotUpToDate(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when the drawing is open
    /// </summary>
    [Serializable]
    public class CannotPerformOperationDrawingIsActiveException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotPerformOperationDrawingIsActiveException.
        /// </summary>
        public CannotPerformOperationDrawingIsActiveException(string Message)
            : base(Message)
        {
        }
    }
    /// <summary>
    /// Exception that can occur in the API when the drawing is not active
    /// </summary>
    [Serializable]
    public class CannotPerformOperationDrawingMustBeActiveException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotPerformOperationDrawingMustBeActiveException.
        /// </summary>
        public CannotPerformOperationDrawingMustBeActiveException(string Message)
            : base(Message)
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when the drawing is valid but numbering is not up to date
    /// </summary>
    [Serializable]
    public class CannotPerformOperationDrawingNotUpToDateException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotPerformOperationDrawingNotUpToDateException.
        /// </summary>
        public CannotPerformOperationDrawingNotUpToDateException(string Message)
            : base(Message)
        {
        }
    }

    /// <summary>
    /// Exception that occurs when a new section view is being attempted to be created from a 3d view.
    /// </summary>
    [Serializable]
    public class CannotCreateSectionViewFrom3dView : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new CannotCreateSectionViewFrom3dView.
        /// </summary>
        public CannotCreateSectionViewFrom3dView(string Message)
            : base(Message)
        {
        }
    }

    /// <summary>
    /// Exception that occurs when an invalid plug-in picker input is encountered.
    /// </summary>
    [Serializable]
    public class InvalidPluginPickerInputException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new InvalidPluginPickerInputException.
        /// </summary>
        public InvalidPluginPickerInputException()
            : base("Invalid PluginPickerInput encountered.")
        {
        }
    }



    /// <summary>
    /// Exception that can occur in the API when attempting to place an attribute value with an incorrect type into a composition plug-in Attributes field
	/// <seealso cref="AttributesHandler" />
    /// </summary>
	/// <example>
    /// <code language ="C#">
	/// AttributesHandler attrsHandler = new AttributesHandler();
	/// CompositionPlugIn cpi = new CompositionPlugIn("initpolyline", true);
	/// cpi.Attributes.NegativeLine = true;
	/// try
	/// {
	/// 	attrsHandler.SetAttributes(cpi, true);
	/// 	Console.WriteLine("Attributes set OK");
	/// } 
	/// catch(Exception e)
	/// {
	/// 	Console.WriteLine("Could not set attributes. " + e.Message);
	/// } 
    /// </code>
    /// </example>
    [Serializable]
    public class CannotSetAttributeForPluginException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a simple CannotSetAttributeForPluginException.
        /// </summary>
        public CannotSetAttributeForPluginException()
            : base("Cannot set attribute for plug-in.")
        {
        }

        /// <summary>
        /// Creates a new CannotSetAttributeForPluginException with extended exception description.
        /// </summary>
        /// <param name="Description">
        /// String containing the extended exception description, something overriding the default 
        /// exception description (i.e. "Cannot assign value"). E.g. passing "Reason: cannot assign value" 
        /// to the constructor will create a message: "Cannot set attribute for plug-in. Reason: cannot 
        /// assign value".
        /// </param>
        public CannotSetAttributeForPluginException(string Description)
            : base("Cannot set attribute for plug-in. " + Description)
        {
        }

    }

    /// <summary>
    /// Exception that can occur in the API when attempting to place an attribute value with an 
    /// incorrect type into a plug-in Attributes field
    /// <seealso cref="AttributesHandler" />
    /// </summary>
    /// <example>
	/// <code language ="C#">
	/// AttributesHandler attrsHandler = new AttributesHandler();
	/// CompositionPlugIn cpi = new CompositionPlugIn("initpolyline", true);
	/// cpi.Attributes.NegativeLine = true;
	/// try
	/// {
	/// 	attrsHandler.SetAttributes(cpi, true);
	/// 	Console.WriteLine("Attributes set OK");
	/// } 
	/// catch(Exception e)
	/// {
	/// 	Console.WriteLine("Could not set attributes. " + e.Message);
	/// } 
	///	</code>
    /// </example>
    [Serializable]
    public class CannotSetAttributeForPluginDueToIncorrectTypeException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a simple CannotSetAttributeForPluginDueToIncorrectTypeException.
        /// </summary>
        private CannotSetAttributeForPluginDueToIncorrectTypeException()
            : base("Cannot set attribute for plug-in due to incorrect type.")
        {
        }

        /// <summary>
        /// Creates a new CannotSetAttributeForPluginDueToIncorrectTypeException.
        /// </summary>
        /// <param name="ExpectedType">
        /// The type that was expected when trying to assign an attribute value.
        /// </param>
        /// <param name="GivenType">
        /// The type that was given in the assignment. This type was not the one expected. Thus an 
        /// excetpion.
        /// </param>
        public CannotSetAttributeForPluginDueToIncorrectTypeException(Type ExpectedType, Type GivenType)
            : base("Cannot set attribute for plug-in due to incorrect type. Expected type: " + ExpectedType + " but was " + GivenType + ".")
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when attempting place an attribute value with an incorrect type into a plug-in Attributes field
    /// <seealso cref="AttributesHandler" />
    /// </summary>
    /// <example>
	/// <code language ="C#">
	/// AttributesHandler attrsHandler = new AttributesHandler();
	/// CompositionPlugIn cpi = new CompositionPlugIn("initpolyline", true);
	/// cpi.Attributes.NegativeLine = true;
	/// try
	/// {
	/// 	attrsHandler.SetAttributes(cpi, true);
	/// 	Console.WriteLine("Attributes set OK");
	/// } 
	/// catch(Exception e)
	/// {
	/// 	Console.WriteLine("Could not set attributes. " + e.Message);
	/// } 
    /// </code>
    /// </example>
    [Serializable]
    public class CannotSetAttributeForPluginDueToInexistantFieldException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates an exception with the message "The field is not a valid member of the plug-in.".
        /// </summary>
        public CannotSetAttributeForPluginDueToInexistantFieldException()
            : base("The field is not a valid member of the plug-in.")
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when attempting to read an attribute value from a 
    /// composition plug-in Attributes field
    /// <seealso cref="AttributesHandler" />
	/// <seealso cref="PluginBase" />
    /// </summary>
    /// <example>
    /// <code language ="C#">
	/// AttributesHandler attrHandler = new AttributesHandler();
	/// PluginHandler ph = new PluginHandler();
	/// PluginBase plugin = ph.GetPlugin(this.CurrentView);
	/// try
	/// {
	/// 	attrHandler.GetAttributes(plugin);
	/// 	Console.WriteLine("Attributes have been acquired from plugin");
	/// }
	/// catch(CannotGetAttributeForPluginException)
	/// {
	/// 	Console.WriteLine("Unable to retreive attributes");
	/// }
    /// </code>
    /// </example>
    [Serializable]
    public class CannotGetAttributeForPluginException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a simple CannotGetAttributeForPluginException.
        /// </summary>
        public CannotGetAttributeForPluginException()
            : base("Cannot get attribute for plug-in.")
        {
        }

        /// <summary>
        /// Creates a simple CannotGetAttributeForPluginException with extended exception description.
        /// </summary>
        /// <param name="Description">
        /// String containing the extended exception description, something overriding the default 
        /// exception description (i.e. "Cannot read value"). E.g. passing "Reason: cannot read value" 
        /// to the constructor will create a message: "Cannot get attribute for plug-in. Reason: cannot 
        /// read value".
        /// </param>
        public CannotGetAttributeForPluginException(string Description)
            : base("Cannot get attribute for plug-in. " + Description)
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when attempting to read an attribute value with an incorrect type from a 
    /// composition plug-in Attributes field
    /// <seealso cref="AttributesHandler" />
	/// <seealso cref="PluginBase" />
    /// </summary>
    /// <example>
	/// <code language ="C#">
	/// AttributesHandler attrHandler = new AttributesHandler();
	/// PluginHandler ph = new PluginHandler();
	/// PluginBase plugin = ph.GetPlugin(this.CurrentView);
	/// try
	/// {
	/// 	attrHandler.GetAttributes(plugin);
	/// 	Console.WriteLine("Attributes have been acquired from plugin");
	/// }
	/// catch(CannotGetAttributeForPluginDueToIncorrectTypeException)
	/// {
	/// 	Console.WriteLine("Unable to retreive attributes due to incorrectly set type.");
	/// }
	/// </code>
    /// </example>
    [Serializable]
    public class CannotGetAttributeForPluginDueToIncorrectTypeException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a simple CannotGetAttributeForPluginDueToIncorrectTypeException.
        /// </summary>
        private CannotGetAttributeForPluginDueToIncorrectTypeException()
            : base("Cannot get attribute for plug-in due to incorrect type.")
        {
        }

        /// <summary>
        /// Creates a new CannotGetAttributeForPluginDueToIncorrectTypeException.
        /// </summary>
        /// <param name="ExpectedType">
        /// The type that was expected when trying to read an attribute value.
        /// </param>
        /// <param name="GivenType">
        /// The type that was given. This type was not the one expected. Thus an 
        /// excetpion.
        /// </param>
        public CannotGetAttributeForPluginDueToIncorrectTypeException(Type ExpectedType, Type GivenType)
            : base("Cannot get attribute for plug-in due to incorrect type. Expected type: " + ExpectedType + " but was " + GivenType + ".")
        {
        }
    }

    /// <summary>
    /// Exception that can occur in the API when attempting to access an attribute of a composition
    /// plug-in where the attribute is not defined.
    /// <seealso cref="AttributesHandler" />
	/// <seealso cref="PluginBase" />
    /// </summary>
    /// <example>
	/// <code language ="C#">
	/// AttributesHandler attrHandler = new AttributesHandler();
	/// PluginHandler ph = new PluginHandler();
	/// PluginBase plugin = ph.GetPlugin(this.CurrentView);
	/// try
	/// {
	/// 	attrHandler.GetAttributes(plugin);
	/// 	Console.WriteLine("Attributes have been acquired from plugin");
	/// }
	/// catch(CannotGetAttributeForPluginDueToInexistantFieldException)
	/// {
	/// 	Console.WriteLine("Unable to retreive attributes due to inexistant fields in plugin.");
	/// }
	///	</code>
    /// </example>
    [Serializable]
    public class CannotGetAttributeForPluginDueToInexistantFieldException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates an exception with the message "The field is not a valid member of the plug-in.".
        /// </summary>
        public CannotGetAttributeForPluginDueToInexistantFieldException()
            : base("The field is not a valid member of the plug-in.")
        {
        }
    }

    /// <summary>
    /// Exception that occurs when an invalid type was created or given.
    /// </summary>
    [Serializable]
    public class InvalidTypeException : GarlaDorDrawingsApplicationException
    {
        /// <summary>
        /// Creates a new InvalidTypeException.
        /// </summary>
        public InvalidTypeException(string Message)
            : base(Message)
        {
        }
    }
}
