/*
 * Marks a record field as required, with an optional default value. The parameterless constructor
 * leaves ValorPadrao null. The attribute applies to fields only, is not inherited, and may appear
 * once per field.
 */
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class CampoObrigatorioAttribute : Attribute
    {
        #region Construtores

        public CampoObrigatorioAttribute()
        {
            ValorPadrao = null;
        }

        public CampoObrigatorioAttribute(object valorPadrao)
        {
            ValorPadrao = valorPadrao;
        }

        #endregion

        #region Propriedades
        public object ValorPadrao { get; set; }

        #endregion
    }
}
