/*
 * Declares callback signatures for undo/redo, language switches and parameter value changes.
 */
namespace Telnelin.Parameter
{
    public delegate void UndoRedoHandler(object sender, UndoRedoArgs args);

    public delegate void LanguageChanged(System.Globalization.CultureInfo cultureInfo);

    public delegate void ParameterValueChanged(IParameter parameter);
}
