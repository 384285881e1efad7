/*
 * Declares how slip images are saved as PDF, with each method returning a string. The sources are
 * one slip-and-stream pair, a list of such pairs, a RelatorioModeloFatura, or ExportacaoParametro
 * entries. The pair shape matches the dictionary entries that the slip service returns for
 * printing and layout preview, so those entries can be passed straight in.
 */
using System.Collections.Generic;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    using Empresa = MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal;

    public interface ITodasAsExportacaoDeBoletoDeCobrancaStream
    {
        string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(KeyValuePair<BoletoDeCobranca, MemoryStream> boletoEImagem, Empresa empresaLocal, string diretorioOuNomeDoArquivo = null, string senhaDoPdf = null);
        string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosImpressaoDaNota, Empresa empresaLocal, string diretorioOuNomeDoArquivo = null, string senhaDoPdf = null);

        string SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
            RelatorioModeloFatura relatorioModeloFatura,
            Empresa empresaLocal,
            string diretorioOuNomeDoArquivo = null);

        string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(List<ExportacaoParametro> boletosImpressaoDaNota);
    }
}
