/*
 * Selects a child data template from the text of a PrioridadeState value. Match accepts only
 * values whose ToString result is a key in AvailableTemplates, and Build passes the value to the
 * template stored under that key.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;
using System;
using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.ModeloApresentacao.Sprayer.Enums;

namespace Solribex.Aplicacao.Pulverizacao.Apresentacao.Sprayer.DataTemplates
{
    public class PrioridadeTemplateSelector : IDataTemplate, ITemplate<object, Control>
    {
        /// <summary>
        /// Marked as the content property, so markup can fill this dictionary directly.
        /// </summary>
        [Content]
        public Dictionary<string, IDataTemplate?> AvailableTemplates { get; } = new Dictionary<string, IDataTemplate?>();

        public Control Build(object? param)
        {
            string? priority = param?.ToString();

            if (priority == null)
                throw new ArgumentNullException(nameof(param));

            // A key missing from the dictionary throws KeyNotFoundException, so callers rely on
            // Match first.
            return AvailableTemplates[priority].Build(param);
        }

        public bool Match(object? data)
        {
            string? priority = data?.ToString();

            return data is PrioridadeState &&
                   !string.IsNullOrEmpty(priority) &&
                   AvailableTemplates.ContainsKey(priority);
        }
    }
}
