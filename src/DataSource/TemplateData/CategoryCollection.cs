using System.Collections.Generic;

namespace Qualeno.DataSource.TemplateData
{
    /// <summary>
    /// The category names that LoadTemplatelist finds.
    /// </summary>
    public class CategoryCollection : List<string>
    {
    }
}
