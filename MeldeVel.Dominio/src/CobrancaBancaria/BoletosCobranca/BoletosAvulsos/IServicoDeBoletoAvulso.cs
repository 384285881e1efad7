/*
 * Declares the service for standalone slips (BoletoAvulso): CSV import with a template string,
 * saving, removal, querying by FiltroBoletoAvulso, and processing into BoletoDeCobranca.
 * ObterDocumentoOuParcelaDe returns List<DocumentoOuParcela>, the same input type that
 * IServicoDeBoletoDeCobranca.GerarBoleto takes. Inside this namespace, Empresa is an alias for
 * EmpresaLocal.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    using Empresa = MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal;

    public interface IServicoDeBoletoAvulso
    {
        void ImportarBoletoAvulsoArquivoCsv(string nomeELocalArquivo);
        void Salvar(List<BoletoAvulso> boletoAvulsos);
        BoletoDeCobranca SalvarEProcessarIndividual(BoletoAvulso boletoAvulso);
        /// <summary>
        /// Item1 holds BoletoDeCobranca results and Item2 DocumentoExcessao entries, the same tuple
        /// shape GerarBoleto returns.
        /// </summary>
        Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> Processar(List<BoletoAvulso> boletoAvulsos);
        void Remover(List<BoletoAvulso> boletoAvulsos);
        List<BoletoAvulso> ObterPor(FiltroBoletoAvulso filtroBoletoAvulso);
        List<DocumentoOuParcela> ObterDocumentoOuParcelaDe(List<BoletoAvulso> boletoAvulsos, Empresa empresaLocal, List<ContratoBancario> contratos);
        string ObterModeloCsvParaImportacao();
    }
}
