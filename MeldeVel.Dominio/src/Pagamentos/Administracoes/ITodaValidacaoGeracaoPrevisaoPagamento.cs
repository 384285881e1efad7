/*
 * Checks a list of document ids and reports the outcome as one string.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodaValidacaoGeracaoPrevisaoPagamento
    {
        string ObterValidacaoPrevisaopagamento(List<IdDoDocumento> idsDocumento);
    }
}
