namespace Agilent.B1500.DataModels
{
    /// <summary>Provides methods to preprocess a string such that is becomes
    /// usable within a script.</summary>
    public interface IScriptPreprocessor
    {
        /// <summary>Escapes the supplied string value as literal.</summary>
        /// <param name="value">Specifies the string value to escape.</param>
        /// <returns>Returns the escaped string value.</returns>
        string EscapeAsLiteral(string value);

        /// <summary>Escapes the supplied string value as non-literal.</summary>
        /// <param name="value">Specifies the string value to escape.</param>
        /// <returns>Returns the escaped string value.</returns>
        string EscapeAsNonLiteral(string value);

        /// <summary>Unescapes the supplied string value as non-literal.</summary>
        /// <param name="value">Specifies the string value to unescape.</param>
        /// <returns>Returns the unescaped string value.</returns>
        string UnescapeAsNonLiteral(string value);

        /// <summary>Unescapes the supplied string value as literal.</summary>
        /// <param name="value">Specifies the string value to unescape.</param>
        /// <returns>Returns the unescaped string value.</returns>
        string UnescapeAsLiteral(string value);
    }
}
