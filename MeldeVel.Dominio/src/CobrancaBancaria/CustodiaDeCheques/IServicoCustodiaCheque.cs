/*
 * Service contract for cheque custody. It loads cheques by code, by a list of codes, by remittance
 * plus status, by filter object, or as the open cheques of a company. It saves batches, changes
 * status, records occurrences with a message, cancels with a reason, and reverses custodied
 * cheques. It also lists occurrences per cheque and builds DocumentoCobranca records for a
 * contract and account. ObterBancosLayoutCheque returns Banco items from the Bancos namespace.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    public interface IServicoCustodiaCheque
    {
        List<CustodiaDeCheque> ObterPor(List<int> codigos);
        CustodiaDeCheque ObterPor(int codigo);
        List<CustodiaDeCheque> ObterPor(int remessaId, CustodiaDeChequeStatusEnum statusEnum);
        List<CustodiaDeCheque> ObterPor(FiltroCustodiaDeCheque filtroCustodiaDeCheque);
        void Salvar(List<CustodiaDeCheque> custodiaDeCheques);
        List<CustodiaDeCheque> ObterEmAbertosPor(EmpresaLocal empresaLocal = null);
        void GerarOcorrencia(List<CustodiaDeCheque> custodiaDeCheques, string mensagem);

        /// <summary>
        /// By default history is on, the message is the manual-update text, and ehAtualizacaoManual
        /// is true, so a non-manual caller has to pass false for that last flag explicitly.
        /// </summary>
        void AtualizarStatusCheques(List<CustodiaDeCheque> custodiaDeCheques, CustodiaDeChequeStatusEnum statusEnum,
            bool gerarHistorico = true, string mensagemHistorico = "Atualização manual do Status do Cheque",
            bool ehAtualizacaoManual = true);

        void CancelarCheque(List<CustodiaDeCheque> custodiaDeCheques, string motivo);

        /// <summary>
        /// processo defaults to "Manual" and dataLancamento to null, and the method returns a list
        /// of cheques.
        /// </summary>
        List<CustodiaDeCheque> EstornarChequeCustodiado(List<CustodiaDeCheque> custodiaDeCheques,
            string processo = "Manual", System.DateTime? dataLancamento = null);

        List<CustodiaDeChequeOcorrencia> ObterOcorrenciaPor(int custodiaDeChequeId);

        /// <summary>
        /// ehRemessa defaults to false and empresaLocal to null, so the shortest call passes only
        /// the contract, the account and the cheques.
        /// </summary>
        List<DocumentoCobranca> ObterDocumentosDeCobranca(ContratoBancario contrato, IContaCorrenteCobranca contaCorrente,
            List<CustodiaDeCheque> custodiaDeCheques, EmpresaLocal empresaLocal = null, bool ehRemessa = false);

        List<Banco> ObterBancosLayoutCheque();
        void AtualizarCamposRetornoCustodiaCheque(CustodiaDeCheque custodiaDeCheques);
    }
}
