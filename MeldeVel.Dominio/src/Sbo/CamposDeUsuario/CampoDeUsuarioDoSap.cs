/*
 * Describes a user-defined field's metadata and provides extension methods that read and write
 * user field values on any IComCampoDeUsuario. Both accessors first call
 * AssegureQueCamposDeUsuariosNaoSejaNulo, so a null dictionary is replaced by an empty one before
 * any lookup or write.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Sbo.CamposDeUsuario
{
    public class CampoDeUsuarioDoSap
    {
        public string TableID { get; set; }
        public short FieldID { get; set; }
        public string AliasID { get; set; }
        public string Descr { get; set; }
        public char TypeID { get; set; }
        public char EditType { get; set; }
        public short SizeID { get; set; }
        public short? EditSize { get; set; }
        public TiposDeCamposDoSap Type { get; set; }
        public SubTiposDeCamposDoSap SubType { get; set; }
        public string LinkedTo { get; set; }
        public Dictionary<string, string> ValoresValidos { get; set; }
        public string ValorPadrao { get; set; }
        public int LinkedSystemObject { get; set; }
        public bool TabelaDeUsuario { get; set; }
    }

    public static class ExtensoesCamposDeUsuarios
    {
        public static T ValorDoCampoDeUsuario<T>(this IComCampoDeUsuario comCampoDeUsuario, string nomeDoCampo, T valorPadrao = default(T))
        {
            comCampoDeUsuario.AssegureQueCamposDeUsuariosNaoSejaNulo();

            object valor;
            // A missing key and a stored null both return valorPadrao; any other value is
            // converted to T with To<T>.
            return comCampoDeUsuario.CamposDeUsuario.TryGetValue(nomeDoCampo, out valor) && valor != null ? valor.To<T>() : valorPadrao;
        }

        public static void AtribirValorDoCampoDeUsuario<T>(this IComCampoDeUsuario comCampoDeUsuario, string nomeDoCampo, T vaorDoCampo)
        {
            comCampoDeUsuario.AssegureQueCamposDeUsuariosNaoSejaNulo();

            // A new key is added with default(T) and then overwritten by the indexer, so
            // afterwards the field holds vaorDoCampo whether or not it existed before.
            if (!comCampoDeUsuario.CamposDeUsuario.ContainsKey(nomeDoCampo))
                comCampoDeUsuario.CamposDeUsuario.Add(nomeDoCampo, default(T));
            comCampoDeUsuario.CamposDeUsuario[nomeDoCampo] = vaorDoCampo;
        }

        /// <summary>
        /// Mutates the object: after this call CamposDeUsuario is never null.
        /// </summary>
        public static void AssegureQueCamposDeUsuariosNaoSejaNulo(this IComCampoDeUsuario comCampoDeUsuario)
        {
            if (comCampoDeUsuario.CamposDeUsuario == null)
                comCampoDeUsuario.CamposDeUsuario = new Dictionary<string, object>();
        }

    }
}
