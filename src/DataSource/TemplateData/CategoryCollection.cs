/*
 * A named list of strings that adds nothing to List<string>.
 */
using System.Collections.Generic;

namespace Qualeno.DataSource.TemplateData
{
    public class CategoryCollection : List<string>
    {
    }
}
