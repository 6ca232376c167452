/*
 * Gives every new section a white background; the generated Section constructor calls
 * OnInitialized.
 */
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    internal partial class Section
    {
        private void OnInitialized()
        {
          this.Background = new Color("White");
        }

    }
}
