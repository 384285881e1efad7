/*
 * Reads a Bradesco CNAB 400 return file and turns its detail records into OcorrenciaCobranca
 * entries on the inherited ContaCorrenteCobranca. The engine built here sends each line through
 * RecordSelector, which picks a header, trailer or type 1 detail class by checking prefixes and
 * fixed offsets, and throws on any other line. The conversion override then reads the first header
 * for file data. It maps each detail to an occurrence, finding its description and rejection
 * motives in the bank's occurrence table. The shared ContaCorrenteCobranca is cleared and refilled
 * on each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA
{
    public class RetornoBancoBradescoCob400Para : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Para()
        {
            // Every instance starts with the inherited LayoutBancario set to the Bradesco CNAB 400
            // layout.
            LayoutBancario = new BancoBradescoCob400LayoutPara();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three types are registered, so RecordSelector has to return one of them
            // for each line.
            return new MultiRecordEngine(RecordSelector,

                typeof(BancoBradescoCob400HeaderRetornoPara),
                typeof(BancoBradescoCob400Detalhe1RetornoPara),
                typeof(BancoBradescoCob400TrailerRetornoPara)

                );
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line matching none of them
        /// stops the read with an exception that includes the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
            {
                return type;
            }
            if (ValidaDetalhes(recordString, out Type type1))
            {
                return type1;
            }

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoPara);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoPara);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoPara);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The interpolated {0} is the literal digit 0, so the prefix is "0", then the integer
            // value of EnumTipoDeArquivo.Retorno, then "RETORNO". Because && short-circuits,
            // Substring runs only on lines that pass the prefix, and such a line shorter than 79
            // characters throws.
            return recordString.StartsWith($"{0}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO")
                   && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The prefix is "9" followed by the Retorno value, and zero-based offsets 4 to 6 must
            // read "237". A matching line shorter than seven characters throws at Substring.
            return recordString.StartsWith($"{9}{EnumTipoDeArquivo.Retorno.To<int>()}")
                   && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Accepts lines that start with "101" or "102" and have "00" at zero-based offsets 21
            // and 22. Other type 1 lines make RecordSelector throw.
            return (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second conversion on the same instance from adding to the
            // previous file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Exact type comparison is used, and only the first header is taken if several are
            // present.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoPara))
                .Cast<BancoBradescoCob400HeaderRetornoPara>().FirstOrDefault();

            var listaDetalhe1 = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoPara))
                .Cast<BancoBradescoCob400Detalhe1RetornoPara>().ToList();

            // With no header, DataDoArquivo, NomeArquivo and Banco keep whatever values they
            // already had.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Removes any directory part, so "dir/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            // The table is built once per conversion and searched for each detail.
            var ocorrenciasBanco = new Cnab400.TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var totalRegistros = 0;
            var carregados = listaDetalhe1.Count;

            foreach (var detalhe1Retorno in listaDetalhe1)
            {
                totalRegistros++;
                // Progress is reported on every 500th detail only. For 1200 details the callback
                // fires at 500 and 1000, and there is no final call. A null callback is skipped.
                if (totalRegistros % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {totalRegistros} de {carregados}";
                    progresso?.Invoke(totalRegistros, carregados, msg);
                }

                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code leaves ocorrencia null, so every motive lookup below
                // also returns null.
                var ocorrencia = ocorrenciasBanco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var ocorrenciaBancariaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched "00" is dropped as no motive. A "00" found in the table is
                    // kept, and any other unknown code is kept with an empty description.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                // A credit date of DateTime.MinValue counts as no credit below.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // Both a credit date other than MinValue and a positive credit value are needed. A
                // zero value with a valid date is not a payment.
                var pagamento = dataCredito != DateTime.MinValue
                                && detalhe1Retorno.ValorDoCredito > 0;

                // NumeroControle strips leading zeros before whitespace, so "000123  " becomes
                // "123" and "0000" becomes an empty string. A value that starts with a space keeps
                // its zeros. ValorPago is taken from ValorDoTitulo, not ValorDoCredito.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited ContaCorrenteCobranca object each time, refilled by
        /// PreencheListaDeRegistro.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
