/*
 * Declares persistence for BoletoDeCobranca: fetching by ids, by a document triple, by filter
 * arrays or by contracts, plus counting, insertion, update and removal. It also covers test data,
 * field lists, and the markers for printed, saved, exported and e-mailed slips. ObterPor,
 * ContarPor and ObterPorTemplate all take the same IFiltraBoletoCobranca array, so one filter set
 * can both count and fetch.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodosOsBoletosDeCobranca
    {
        List<BoletoDeCobranca> ObterPor(List<int> boletoIds);
        /// <summary>
        /// The three int parameters come in the order document id, document type, installment id.
        /// Swapped arguments still compile, so keep that order.
        /// </summary>
        BoletoDeCobranca ObterPor(int documentoId, int documentoTipo, int parcelaId);
        List<BoletoDeCobranca> ObterPor(IFiltraBoletoCobranca[] filtros);
        int ContarPor(IFiltraBoletoCobranca[] filtros);
        List<BoletoDeCobranca> ObterPorTemplate(IFiltraBoletoCobranca[] filtros, int templateId, bool validarErroEnvioEmail = false);
        bool ExisteBoletoComContrato(int contratoId);
        bool ExisteBoletoComAEmpresa(int empresaId);

        /// <summary>
        /// Returns an int rather than a bool, so callers read a number from it.
        /// </summary>
        int ExisteBoletoComContratoENossoNumero(int contratoId, string nossoNumero);
        int Incluir(BoletoDeCobranca boletos);
        /// <summary>
        /// Both single-slip inclusion methods return an int, while the list form returns nothing.
        /// </summary>
        int IncluirSemAtualizarControle(BoletoDeCobranca boletos);
        void Incluir(List<BoletoDeCobranca> boletosDeCobrancas);
        void Atualizar(List<BoletoDeCobranca> boletos);
        void Remover(List<BoletoDeCobranca> boletos);

        BoletoDeCobranca ObterBoletoParaTeste(IEmpresaLocal empresaLocal);
        Dictionary<string, object> ObterCamposDoBoletoEValor(BoletoDeCobranca boletoTeste, Empresa.EmpresaLocal empresaLocal, bool somenteBoleto = false);
        List<KeyValuePair<string, string>> ObterCampos(BoletoDeCobranca boleto = null, bool somenteBoleto = false);
        DocumentoOuParcela ObterDocumentoOuParcelaParaTeste(IEmpresaLocal empresaLocal);
        Dictionary<string, object> ObterCamposDoDocumentoOuParcelaEValor(DocumentoOuParcela documentoOuParcela,
            Empresa.EmpresaLocal empresaLocal, bool somenteDocumentoOuParcela = false);
        List<KeyValuePair<string, string>> ObterCampos(DocumentoOuParcela documentoOuParcela = null, bool somenteDocumentoOuParcela = false);
        /// <summary>
        /// semDigito defaults to true, and the result is a string rather than a number.
        /// </summary>
        string ObterMaiorNossoNumeroDoContrato(int contratoId, bool semDigito = true);
        /// <summary>
        /// These markers take slip ids, not slip objects as Atualizar and Remover do.
        /// </summary>
        void AtualizarBoletoComoImpresso(List<int> boletoIds);
        void AtualizarBoletoComoSalvoNoDisco(List<int> boletoIds);
        void AtualizarBoletoComoExportadoEmLote(List<int> boletoIds);
        void AtualizarBoletoComoEnviadoPorEmail(List<int> boletoIds);
        void AtualizarBoletoComoEnviadoPorEmailRecorrente(List<int> boletoIds);
        void AtualizarBoletoComoErroNoEnvioDoEmail(List<int> boletoIds);
        void Cancelar(List<int> boletosIds, string motivoCancelamento);

        bool ExisteBoletoNaoCanceladoParaNota(Empresa.EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId);
        List<BoletoDeCobranca> ObterPorContratos(List<int> contratoIds);
    }


}
