/*
 * Repository contract for AdminCreditoRetorno records: lookup by code, by file name plus file
 * date, by expression filters or by movement type, with insert, update, removal and an existence
 * check per convenio.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public interface ITodasAsAdminCreditoRetorno
    {
        AdminCreditoRetorno ObterPor(int codigo);
        /// <summary>
        /// File name and file date together can still match more than one return, so a list comes
        /// back.
        /// </summary>
        List<AdminCreditoRetorno> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo);
        /// <summary>
        /// Each IFiltraAdminCreditoRetorno supplies an Expression&lt;Func&lt;AdminCreditoRetorno,
        /// bool&gt;&gt;; the parameter is a plain array, not params, so callers must build the
        /// array themselves.
        /// </summary>
        List<AdminCreditoRetorno> ObterPor(IFiltraAdminCreditoRetorno[] filtros);
        List<AdminCreditoRetorno> ObterPorTipoMovimento(int tipoMovimentoid);
        /// <summary>
        /// Returns an int, while Atualizar and Remover return nothing.
        /// </summary>
        int Incluir(AdminCreditoRetorno retorno);
        void Atualizar(AdminCreditoRetorno retorno);
        void Remover(AdminCreditoRetorno retorno);
        bool ExisteRetornosVinculadosAoConvenio(int convenioId);
    }
}
