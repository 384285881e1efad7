/*
 * Service contract for the shipment workflow of custodied checks. A caller takes the checks
 * available for a shipment, groups them into a shipment for a bank contract, and then processes
 * it, saves it to a chosen directory, cancels it or removes it. Check lines can also be filled
 * from a check's barcode string, and a file name is built from a format and two sequence numbers.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    public interface IServicoCustodiaDeChequeRemessa
    {
        string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo, int sequenciaDaRemessa);
        /// <summary>
        /// comLinhas defaults to false; a caller passes true to get the shipment together with its
        /// lines.
        /// </summary>
        CustodiaDeChequeRemessa ObterPor(int remessaId, bool comLinhas = false);
        List<CustodiaDeChequeRemessa> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusEnum);
        List<CustodiaDeChequeRemessaCheque> ObterRemessaChequesPor(int remessaId);
        void AtualizarRemessaCheque(List<CustodiaDeChequeRemessaCheque> remessaCheques);
        void Remover(CustodiaDeChequeRemessa remessa);
        bool Cancelar(CustodiaDeChequeRemessa remessa);
        void RemoverRemessaCheques(List<CustodiaDeChequeRemessaCheque> remessaCheques);
        List<CustodiaDeChequeRemessaCheque> ObterChequesDisponivelParaRemessa(
            EmpresaLocal empresaLocal = null);
        void AdicionarChequesRemessa(CustodiaDeChequeRemessa remessa, List<CustodiaDeChequeRemessaCheque> chequesParaRemessa);

        CustodiaDeChequeRemessa AdicionarRemessa(ContratoBancario contratroBancario);
        CustodiaDeChequeRemessa AdicionarRemessa(List<CustodiaDeChequeRemessaCheque> custodiaDeChequeRemessaCheques, ContratoBancario contratroBancario);
        /// <summary>
        /// Every argument after the shipment is optional. The progress callback receives two
        /// integers and a string.
        /// </summary>
        bool Processar(CustodiaDeChequeRemessa remessa, EmpresaLocal empresaLocal = null, List<CustodiaDeChequeRemessaArquivo> remessaArquivos = null, Action<int, int, string> progressoArgs = null);
        void SalvarArquivo(CustodiaDeChequeRemessa remessa, string diretorioSelecionado);
        void PrencherDadosChequeComCodigoDeBarras(CustodiaDeChequeRemessaCheque custodiaDeChequeRemessaCheque, string codigoDeBarraCheque);
    }
}
