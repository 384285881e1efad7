using System;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    public static class ExtensoesDeData
    {
        /// <summary>
        /// A date editor left empty gives DateTime.MinValue: that value means "no date" and becomes null.
        /// </summary>
        public static DateTime? ObterNullIfDateMin(this DateTime data)
        {
            return data == DateTime.MinValue ? (DateTime?)null : data;
        }
    }
}
