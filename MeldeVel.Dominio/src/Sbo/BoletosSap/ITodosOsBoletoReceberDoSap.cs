/*
 * Declares boleto reads and state changes. Reads go by a single id or by any number of filter
 * objects, each of which supplies an expression. Writes settle or cancel a given `BoletoDoSap`,
 * and one call reports whether any boleto is still open.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;

namespace MeldeVel.Dominio.Sbo.BoletosSap
{
    public interface ITodosOsBoletoReceberDoSap
    {
        BoletoDoSap ObterPor(int boletoId);
        /// <summary>
        /// A call with one `int` binds to the id overload above. A call with no filters is valid
        /// and passes an empty array.
        /// </summary>
        List<BoletoDoSap> ObterPor(params IFiltroBoletoDoSap[] filtros);
        List<BoletoDoSap> ObterPorLcm(params IFiltroBoletoDoSap[] filtros);
        
        int Baixar(BoletoDoSap boletoDoSap);
        void Cancelar(BoletoDoSap boletoDoSap);
        bool ExisteBoletosEmAberto();
    }
}
