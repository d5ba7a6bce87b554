/*
 * Gives tests a localizer built from name/text pairs. A missing name answers with the name itself
 * and ResourceNotFound set, which L.Get treats as not found before falling back to its default
 * text.
 */
using Microsoft.Extensions.Localization;

namespace VelraTro.Model.Tests;

/// <summary>
/// Plays the application's IStringLocalizer: set as L.Text while it lives, cleared when disposed.
/// </summary>
sealed class LocalizedTexts : IStringLocalizer, IDisposable
{
    private readonly Dictionary<string, string> _texts;

    public LocalizedTexts(params (string Name, string Text)[] texts)
    {
        // Duplicate names among the pairs make ToDictionary throw.
        _texts = texts.ToDictionary(t => t.Name, t => t.Text);
        // L.Text is static, so only the latest instance is in effect; the assembly turns off
        // parallel tests for this reason.
        L.Text = this;
    }

    public LocalizedString this[string name]
        => _texts.TryGetValue(name, out var text) ? new(name, text) : new(name, name, resourceNotFound: true);

    /// <summary>
    /// Arguments are ignored, so formatted lookups return the unformatted text.
    /// </summary>
    public LocalizedString this[string name, params object[] arguments] => this[name];

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => _texts.Keys.Select(k => this[k]);

    /// <summary>
    /// Dispose sets null rather than restoring an earlier localizer, so nesting two instances
    /// leaves none after the inner one ends.
    /// </summary>
    public void Dispose() => L.Text = null;
}
