/*
 * Repository contract for AssinaturasAprovacaoCobranca: add one or many, update one, and remove
 * either by entity or by assinaturaId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public interface ITodasAsAssinaturasAprovacaoCobranca
    {
        void Adicionar(AssinaturasAprovacaoCobranca assinaturaAprovacaoCobranca);
        void Adicionar(List<AssinaturasAprovacaoCobranca> assinaturasAprovacaoCobranca);
        void Atualizar(AssinaturasAprovacaoCobranca assinaturasAprovacaoCobranca);
        void RemoverPor(AssinaturasAprovacaoCobranca assinaturasAprovacaoCobranca);
        void RemoverPor(int assinaturaId);
        /// <summary>
        /// The only read takes a list of documentoIds together with one usuario string; there is no
        /// lookup by id.
        /// </summary>
        List<AssinaturasAprovacaoCobranca> ObterPor(List<string> documentoIds, string usuario);
    }
}
