/*
 * Reads a Serasa PEFIN CNAB600 return file and turns it into the AdministracaoCredito held by the
 * base reader. During parsing, RecordSelector picks the record class from the first character of
 * each line: "0" header, "1" detail, "5" complementary, "9" trailer. Any other line throws and
 * stops the read. After parsing, the transaction list is cleared and the header date is copied.
 * Each detail becomes a TransacaoAnaliseCredito, with its motive codes and error code looked up in
 * the TabelasPefin tables. Complementary records only add to the progress total, and the trailer
 * is not used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{

    public class RetornoSerasaCob600Pefin : BaseLeitorDeArquivosAdminCredito
    {
        /// <summary>
        /// Operation code compared with each detail's CodigoOperacao; any other value maps to
        /// Exclusao.
        /// </summary>
        private const string Inclusao = "I";

        /// <summary>
        /// Occurrence code used when a detail's MotivoBaixa is blank.
        /// </summary>
        private const string ZeroString = "0";

        /// <summary>
        /// Motive code dropped when the table has no entry for it.
        /// </summary>
        private const string CodigoMotivoPadrao = "00";
        
        private const string CodigoErroPadrao = "000";

        public RetornoSerasaCob600Pefin()
        {
            LayoutBancario = new SerasaCob600LayoutPefin();
        }

        /// <summary>
        /// The selector decides each line's type, so the order of the type arguments does not
        /// matter.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            new RecordTypeSelector(RecordSelector),
            typeof(SerasaCob600DetalheComplementarPefin),
            typeof(SerasaCob600DetalhePefin),
            typeof(SerasaCob600HeaderPefin),
            typeof(SerasaCob600TrailerPefin));

        /// <summary>
        /// The four prefixes do not overlap, so checking headers and trailers before details does
        /// not change the result.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;

            if (ValidaDetalhes(recordString, out var type2)) return type2;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe(recordString))
            {
                type2 = typeof(SerasaCob600DetalhePefin);
                return true;
            }

            if (SeForDetalheComplementar(recordString))
            {
                type2 = typeof(SerasaCob600DetalheComplementarPefin);
                return true;
            }
            type2 = null;
            return false;
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(SerasaCob600HeaderPefin);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(SerasaCob600TrailerPefin);
                return true;
            }
            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0");

        private bool SeForDetalhe(string recordString) => recordString.StartsWith("1");

        private bool SeForDetalheComplementar(string recordString) => recordString.StartsWith("5");

        /// <summary>
        /// Returns the same AdministracaoCredito instance the base class holds, now filled from the
        /// file.
        /// </summary>
        protected override AdministracaoCredito ConvertaListaDeRegistrosEmTransacaoAdminCredito(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return AdministracaoCredito;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first makes the list reflect only this file, even when the instance is
            // reused.
            AdministracaoCredito.TransacoesAnaliseCredito.Clear();
            // Only the first header is used. Without a header, DataDoArquivo and NomeArquivo keep
            // their previous values.
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(SerasaCob600HeaderPefin)).Cast<SerasaCob600HeaderPefin>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(SerasaCob600DetalhePefin)).Cast<SerasaCob600DetalhePefin>().ToList();
            var detalhesComplementares = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(SerasaCob600DetalheComplementarPefin)).Cast<SerasaCob600DetalheComplementarPefin>().ToList();

            if (header != null)
            {
                AdministracaoCredito.DataDoArquivo = header.DataDaGeracao;
                // Keeps only the file name, dropping any directory part.
                AdministracaoCredito.NomeArquivo = Path.GetFileName(AdministracaoCredito.NomeArquivo);
            }

            var ocorrenciasAtualizadas = 0;

            // The total counts complementary records as well, but the loop advances only per
            // detail. When complements exist, the reported count stays below the total.
            var totalDeRegistros = detalhesComplementares.Count;
            totalDeRegistros += detalhes.Count;

            foreach (var detalhe in detalhes)
            {
                ocorrenciasAtualizadas++;

                // Progress is reported on every 500th detail. For 1200 details that is at 500 and
                // 1000, with no final report.
                if (ocorrenciasAtualizadas % 500 == 0)
                {
                    var escrevaResultado = $"Realizando a leitura do arquivo, ocorrências lidas {ocorrenciasAtualizadas} de {totalDeRegistros}";
                    progresso?.Invoke(ocorrenciasAtualizadas, totalDeRegistros, escrevaResultado);
                }


                var motivosOcorrencia = ObterMotivosOcorrencia(detalhe);
                var ocorrenciasErro = ObterErrosOcorrencia(detalhe);

                var dataCompromisso = detalhe.DataCompromisso.ConverteStringParaData("yyyyMMdd");
                var dataDaBaixa = detalhe.DataOCorrencia.ConverteStringParaData("yyyyMMdd");
                // ValorCompromisso is used when positive; otherwise the detail's Valor is used.
                var valor = detalhe.ValorCompromisso > 0 ? detalhe.ValorCompromisso : detalhe.Valor;
                // A transaction counts as paid only when the commitment date is not
                // DateTime.MinValue and ValorCompromisso is positive.
                var pago = dataCompromisso != DateTime.MinValue && detalhe.ValorCompromisso > 0;

                // These mappings mirror the remittance. NumContrato comes back as NossoNumero, and
                // the file's NossoNumero comes back as DocumentoId with its leading zeros removed.
                // The debtor inscription is the first co-obligor document, or the second one when
                // the first is empty.
                var transacao = new TransacaoAnaliseCredito()
                {
                    OcorrenciaCodigo = !string.IsNullOrWhiteSpace(detalhe.MotivoBaixa) ? detalhe.MotivoBaixa : ZeroString,
                    CodigoOperacao = detalhe.CodigoOperacao == Inclusao ? EnumTipoDeOperacao.Inclusao.To<int>() : EnumTipoDeOperacao.Exclusao.To<int>(),
                    InscricaoSacado = !string.IsNullOrEmpty(detalhe.PrimeiroDocCoobrigado) ? detalhe.PrimeiroDocCoobrigado : detalhe.SegundoDocCoobrigado,
                    NossoNumero = detalhe.NumContrato.RemovaEspacos(),
                    DataOcorrencia = dataDaBaixa,
                    DocumentoId = detalhe.NossoNumero.TrimStart('0'),
                    DataCompromisso = dataCompromisso,
                    DataTerminoContrato = detalhe.DataTerminoContrato,
                    DataVencimento = dataCompromisso,
                    ValorCompromisso = valor,
                    CodigoNaturesa = detalhe.CodigoNaturesa,
                    MotivosOcorrencia = motivosOcorrencia,
                    ErroCodigo = detalhe.CodigoErro.RemovaEspacos(),
                    OcorrenciaErro = ocorrenciasErro,
                    Pago = pago
                };

                AdministracaoCredito.TransacoesAnaliseCredito.Add(transacao);
            }
        }

        /// <summary>
        /// Returns at most one entry. It matches the error code with spaces removed against the
        /// PEFIN error table, and returns an empty list when there is no match. A new TabelasPefin
        /// is created on every call.
        /// </summary>
        private static List<OcorrenciaErroAdminCredito> ObterErrosOcorrencia(SerasaCob600DetalhePefin detalhe)
        {
            var tabelaDepara = new TabelasPefin();

            var todasOcorrenciasErro = tabelaDepara.ErrosPefin();

            var codigoErro = detalhe.CodigoErro.RemovaEspacos();

            var ocorrenciasErro = new List<OcorrenciaErroAdminCredito>();

            var ocorrenciaErroDepara = todasOcorrenciasErro.FirstOrDefault(m => m.Codigo == codigoErro);
            if (ocorrenciaErroDepara == null) return ocorrenciasErro;

            var erroOcorrenciaCompleta = new OcorrenciaErroAdminCredito
            {
                Codigo = ocorrenciaErroDepara?.Codigo ?? CodigoErroPadrao,
                Descricao = ocorrenciaErroDepara?.Descricao ?? "",
                StatusTitulo = ocorrenciaErroDepara?.StatusTitulo.To<int>() ?? 0,
            };
            ocorrenciasErro.Add(erroOcorrenciaCompleta);
            return ocorrenciasErro;
        }

        /// <summary>
        /// Splits MotivoBaixa with ListaDeStringsPorGroupDe(2) and looks each group up in the
        /// motive table. A code not in the table is kept with an empty description and status 0,
        /// except "00", which is skipped. A "00" that is in the table is kept.
        /// </summary>
        private static List<MotivoOcorrenciaAdminCredito> ObterMotivosOcorrencia(SerasaCob600DetalhePefin detalhe)
        {
            var tabelaDepara = new TabelasPefin();
            var todasOcorrenciasBancariasMotivos = tabelaDepara.OcorrenciaBancariasMotivos();
            var grupoMotivos = detalhe.MotivoBaixa.ListaDeStringsPorGroupDe(2);

            var ocorrenciasMotivo = new List<MotivoOcorrenciaAdminCredito>();
            foreach (var motivo in grupoMotivos)
            {
                var ocorrenciaBancariaMotivoCompleta = todasOcorrenciasBancariasMotivos.FirstOrDefault(m => m.Codigo == motivo);
                if (ocorrenciaBancariaMotivoCompleta == null && motivo == CodigoMotivoPadrao) continue;

                var motivoOcorrenciaCompleta = new MotivoOcorrenciaAdminCredito
                {
                    Codigo = ocorrenciaBancariaMotivoCompleta?.Codigo ?? motivo,
                    Descricao = ocorrenciaBancariaMotivoCompleta?.Descricao ?? "",
                    StatusTitulo = ocorrenciaBancariaMotivoCompleta?.StatusTitulo.To<int>() ?? 0,
                };
                ocorrenciasMotivo.Add(motivoOcorrenciaCompleta);
            }

            return ocorrenciasMotivo;
        }
    }
}
