/*
 * Service contract for DANFE and XML documents. It exposes the model codes counted as NF-e, NFS-e,
 * NF21 and NF22 and the authorized status ids, and it checks a document's status for a model. It
 * also builds DANFE and XML file names, prints DANFEs in bulk with optional logging and progress,
 * and narrows print lists to authorized documents or to those with an NFS-e serial.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;

namespace MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls
{
    public interface IServicoDeDanfeXml
    {
        List<string> ModelosNfe { get; }
        List<string> ModelosNfse { get; }
        List<string> ModeloNf21 { get; }
        List<string> ModeloNf22 { get; }
        List<int> StatusNfeNfseAutorizada { get; }
        /// <summary>
        /// The NFS-e check returns a bool while the NF-e check below returns void, so an NF-e
        /// result can only surface through an exception or a side effect.
        /// </summary>
        bool ValidarStatusParaNfse(
            DocumentoOuParcela documentoOuParcela,
            EmpresaLocal empresaLocal,
            string modeloDescricao);

        void ValidarStatusParaNfe(
            DocumentoOuParcela documentoOuParcela,
            EmpresaLocal empresaLocal,
            string modeloDescricao);

        string ObterNomeDoDanfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela);
        string ObterNomeDoXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela);

        void ImprimirDanfe(
            EmpresaLocal empresaLocal,
            List<DocumentoOuParcela> documentos,
            Action<string, object> logDeErroServico = null,
            ParametroCobranca parametroCobranca = null,
            Action<int, string> progressoArgs = null);

        List<DocumentoImpressao> ObterPorAutorizacao(
            EmpresaLocal empresaLocal,
            List<DocumentoImpressao> documentosImpressao);

        string ObterSerialNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela);

        List<DocumentoImpressao> ObterComSerialNfse(
            EmpresaLocal empresaLocal,
            List<DocumentoImpressao> documentosImpressao);
    }
}
