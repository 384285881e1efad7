/*
 * Reads a CNAB 400 return file into the inherited ContaCorrenteCobranca. The engine from
 * CrieEngineDeGeracaoDoArquivo hands each line to RecordSelector, which picks the header, type-1
 * detail or trailer class from the line's leading characters and throws on anything else.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then passes the parsed objects to
 * PreencheListaDeRegistro. That method copies header data, resolves each detail's occurrence and
 * reason codes against the bank table, and builds one OcorrenciaCobranca per detail. Trailer
 * records are parsed but not used afterwards.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7
{
    public class RetornoBancoBradescoCob400M7 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400M7()
        {
            LayoutBancario = new BancoBradescoCob400LayoutM7();
        }

        /// <summary>
        /// Only these three classes are registered, and every type RecordSelector returns is one of
        /// them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                  typeof(BancoBradescoCob400HeaderRetornoM7),
                                  typeof(BancoBradescoCob400Detalhe1RetornoM7),
                                  typeof(BancoBradescoCob400TrailerRetornoM7));
        /// <summary>
        /// Header and trailer are tested before details. A line that matches none of them stops the
        /// whole read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;

            if (ValidaDetalhes(recordString, out var type2)) return type2;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoM7);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoM7);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoM7);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header must start with "0", the integer value of EnumTipoDeArquivo.Retorno and
        /// "RETORNO", and must carry "237" at positions 77 to 79. The &amp;&amp; keeps Substring
        /// from running on lines without that prefix, but a prefixed line shorter than 79
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// Any line beginning with "9" counts as a trailer, whatever follows.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// A detail is recognised only when "1" is followed by "01" or "02". A line such as "103…"
        /// or a type-2 line falls through to the exception.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Earlier occurrences are cleared first, so converting again on the same reader
            // replaces the results instead of adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. The exact GetType comparison ignores subclasses of
            // the record types.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoM7)).Cast<BancoBradescoCob400HeaderRetornoM7>().FirstOrDefault();
            var listaDeOcorrenciasRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoM7)).Cast<BancoBradescoCob400Detalhe1RetornoM7>().ToList();

            // Without a header, the file date, file name and bank keep whatever values they
            // already had.
            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Only the file-name part is kept, so "in/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            var listaDeOcorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var numeroRegistros = 0;
            var total = listaDeOcorrenciasRetorno.Count;

            foreach (var detalhe1Retorno in listaDeOcorrenciasRetorno)
            {
                numeroRegistros++;

                // Progress is reported every 500 details. With 1200 details it fires at 500 and
                // 1000 and never for the last 200. A null progresso is skipped.
                if (numeroRegistros % 500 == 0)
                    progresso?.Invoke(numeroRegistros, total, $"Realizando a leitura do arquivo, ocorrências lidas {numeroRegistros} de {total}");

                // The reason field is split into pieces by ListaDeStringsPorGroupDe(2), and each
                // piece is then compared with the table's reason codes.
                var motivosEncontrados = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An occurrence code missing from the table leaves ocorrenciaBancaria null, so
                // none of its reasons gets a description.
                var ocorrenciaBancaria = listaDeOcorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosEncontrados)
                {
                    var motivoBancario = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" reason with no table entry is dropped, while other unknown codes are
                    // kept with an empty description. For example, "0017" with only "17" in the
                    // table yields one reason, 17, with its text.
                    if (motivoBancario == null && motivo == "00") continue;

                    var motivoEncontrado = new MotivoOcorrencia
                    {
                        Codigo = motivoBancario?.Codigo ?? motivo,
                        Descricao = motivoBancario?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivoEncontrado);
                }

                var dataCreditoEmAVista = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var data = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as paid only with a credit date other than DateTime.MinValue and
                // a credit value above zero. A date alone or a value alone leaves Pagamento false.
                var efetuado = (dataCreditoEmAVista != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0);

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCreditoEmAVista.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = data,
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = efetuado
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(Object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // This fills ContaCorrenteCobranca in place and returns it, so each call replaces the
            // occurrences left by the previous one.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
