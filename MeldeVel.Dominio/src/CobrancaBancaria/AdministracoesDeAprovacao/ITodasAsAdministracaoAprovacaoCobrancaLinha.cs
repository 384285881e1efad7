/*
 * Repository contract for AdministracaoAprovacaoCobrancaLinha; writes take lists, and reads are
 * keyed by administracaoAprovacaoCobrancaId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public interface ITodasAsAdministracaoAprovacaoCobrancaLinha
    {
        void Adicionar(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas);
        void Atualizar(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas);
        /// <summary>
        /// Takes only an administracaoAprovacaoCobrancaId, not individual lines; the list overload
        /// below names the specific lines to remove.
        /// </summary>
        void RemoverPor(int administracaoAprovacaoCobrancaId);
        void RemoverPor(List<AdministracaoAprovacaoCobrancaLinha> administracaoAprovacaoCobrancaLinhas);
        List<AdministracaoAprovacaoCobrancaLinha> ObterPor(int administracaoAprovacaoCobrancaId);
    }
}
