/*
 * Maps a user message's buttons, default button, message type, result and status to the text
 * XmlSerializer reads and writes. EnumMessageDefault and EnumResultMessage share seven names.
 * EnumResultMessage puts Nobutton first, so the same name has different integers in the two enums.
 */
namespace Telnelin.FDT.Xml.FDTUserMessage
{
    /// <summary>
    /// ButtonsAbortRetryIgnore is 0 and is therefore the default set of buttons.
    /// </summary>
    public enum EnumMessageButtons
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsAbortRetryIgnore")]
        ButtonsAbortRetryIgnore,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsOk")]
        ButtonsOk,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsOkCancel")]
        ButtonsOkCancel,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsRetryCancel")]
        ButtonsRetryCancel,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsYesNo")]
        ButtonsYesNo,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonsYesNoCancel")]
        ButtonsYesNoCancel,
    }

    /// <summary>
    /// ButtonAbort is 0 here but 1 in EnumResultMessage, so conversion between the two must go by
    /// name: an integer cast of ButtonAbort (0) yields Nobutton.
    /// </summary>
    public enum EnumMessageDefault
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonAbort")]
        ButtonAbort,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonRetry")]
        ButtonRetry,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonIgnore")]
        ButtonIgnore,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonOk")]
        ButtonOk,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonCancel")]
        ButtonCancel,

        [System.Xml.Serialization.XmlEnumAttribute("buttonYes")]
        ButtonYes,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonNo")]
        ButtonNo,
    }

    /// <summary>
    /// MessageExclamation, value 0, is the default message type.
    /// </summary>
    public enum EnumMessageType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("messageExclamation")]
        MessageExclamation,
        
        [System.Xml.Serialization.XmlEnumAttribute("messageInformation")]
        MessageInformation,
        
        [System.Xml.Serialization.XmlEnumAttribute("messageQuestion")]
        MessageQuestion,
        
        [System.Xml.Serialization.XmlEnumAttribute("messageStop")]
        MessageStop,
    }

    /// <summary>
    /// Nobutton, value 0, is the default and serializes as "nobutton", while ButtonAbort through
    /// ButtonNo take 1 to 7.
    /// </summary>
    public enum EnumResultMessage
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("nobutton")]
        Nobutton,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonAbort")]
        ButtonAbort,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonRetry")]
        ButtonRetry,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonIgnore")]
        ButtonIgnore,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonOk")]
        ButtonOk,

        [System.Xml.Serialization.XmlEnumAttribute("buttonCancel")]
        ButtonCancel,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonYes")]
        ButtonYes,
        
        [System.Xml.Serialization.XmlEnumAttribute("buttonNo")]
        ButtonNo,
    }

    /// <summary>
    /// NotSupported is 0 and Ok is 3, so a status that is never assigned serializes as
    /// "notSupported" rather than "ok".
    /// </summary>
    public enum EnumResultStatus
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("notSupported")]
        NotSupported,
        
        [System.Xml.Serialization.XmlEnumAttribute("denied")]
        Denied,
        
        [System.Xml.Serialization.XmlEnumAttribute("systemResponse")]
        SystemResponse,
        
        [System.Xml.Serialization.XmlEnumAttribute("ok")]
        Ok,
    }
}
