/*
 * Reads a Banco do Brasil CBR641 CNAB 400 return file with a six-digit agreement. A FileHelpers
 * MultiRecordEngine classifies each line by its leading characters, and the parsed records are
 * then turned into OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca. The selector
 * tries header and trailer first and then the detail kinds, and it throws on any other line, so
 * one unrecognised line stops the whole read. Conversion clears the account's occurrences, copies
 * date, file name and bank from the first header, and builds one occurrence per type 1 detail,
 * adding motive descriptions from the bank's tables and Pix data from a following type 5 line. The
 * same ContaCorrenteCobranca instance is rebuilt and returned on every conversion.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6
{
    public class RetornoBancoDoBrasilCbr641 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCbr641()
        {
            // Sets the layout of this format on the inherited LayoutBancario.
            LayoutBancario = new BancoDoBrasilCbr641Convenio6Layout();
        }

        /// <summary>
        /// The engine can only build the five types listed here, so RecordSelector must return one
        /// of them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoDoBrasilCbr641Convenio6Header),
                typeof(BancoDoBrasilCbr641Convenio6Detalhe1Retorno),
                typeof(BancoDoBrasilCbr641Convenio6Detalhe5EmailRetorno),
                typeof(BancoDoBrasilCbr641Convenio6TrailerRetorno),
                typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno));
        }

        /// <summary>
        /// The engine calls this for each line. An unmatched line does not yield null; it raises an
        /// exception that includes the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var tipoHeaderTrailer))
                return tipoHeaderTrailer;

            if (ValidaDetalhes(recordString, out var tipoDetalhe))
                return tipoDetalhe;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCbr641Convenio6Header);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCbr641Convenio6TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForDetalhe1(recordString))
            {
                type = typeof(BancoDoBrasilCbr641Convenio6Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe5Email(recordString))
            {
                type = typeof(BancoDoBrasilCbr641Convenio6Detalhe5EmailRetorno);
                return true;
            }

            if (SeForDetalhe5BoletoComPix(recordString))
            {
                type = typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", then the numeric value of EnumTipoDeArquivo.Retorno, then
        /// "RETORNO", and has "001" in columns 77-79. Substring only runs once the prefix matches,
        /// and a matching line shorter than 79 characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0", ConvertExtentions.To<int>(EnumTipoDeArquivo.Retorno), "RETORNO"))
                && recordString.Substring(76, 3).Equals("001");
        }

        /// <summary>
        /// A trailer starts with "9" followed by the same numeric value and has "001" in columns
        /// 5-7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(string.Format("{0}{1}", "9", ConvertExtentions.To<int>(EnumTipoDeArquivo.Retorno)))
                && recordString.Substring(4, 3).Equals("001");
        }

        /// <summary>
        /// Any line starting with "10" counts as a type 1 detail. The first character already
        /// separates it from the header's "0", and the second separates it from the "5" lines.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("10");
        }

        private static bool SeForDetalhe5Email(string recordString)
        {
            return recordString.StartsWith("501");
        }

        /// <summary>
        /// Type 5 lines are told apart by the two characters after the "5": "01" marks the e-mail
        /// line and "10" the Pix line.
        /// </summary>
        private static bool SeForDetalhe5BoletoComPix(string recordString)
        {
            return recordString.StartsWith("510");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Clearing first means converting twice with the same reader does not duplicate
            // occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact runtime type, and only the first header found is used.
            var header = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641Convenio6Header))
                .Cast<BancoDoBrasilCbr641Convenio6Header>()
                .FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641Convenio6Detalhe1Retorno))
                .Cast<BancoDoBrasilCbr641Convenio6Detalhe1Retorno>()
                .ToList();
            var detalhesPix = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno))
                .Cast<BancoDoBrasilCbr641Detalhe5BoletoPixRetorno>()
                .ToList();

            // Without a header, DataDoArquivo, NomeArquivo and Banco keep whatever the account
            // already held, and every occurrence's Banco is taken from that value.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Drops any directory part, e.g. "dir/arquivo.ret" becomes "arquivo.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            // The occurrence table is built once per conversion and shared by all details.
            var ocorrenciasBancarias = new TabelasDoBancoDoBrasilCnab400().OcorrenciaBancarias();
            var registroAtual = 0;
            var totalDeRegistros = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                registroAtual++;
                // Progress is reported only on every 500th detail. With 1,200 details the callback
                // receives (500, 1200) and (1000, 1200) but never a final (1200, 1200), and a null
                // callback is skipped.
                if (registroAtual % 500 == 0)
                {
                    var mensagem = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", registroAtual, totalDeRegistros);
                    progresso?.Invoke(registroAtual, totalDeRegistros, mensagem);
                }

                // Pairs the detail with the first instant-payment line whose sequence is greater
                // and comes before the next detail.
                // This relies on those lines being in file order; with none before the next detail
                // the Pix fields stay null.
                var proximoSequencial = registroAtual < detalhes.Count ? ConvertExtentions.To<int>(detalhes[registroAtual].SequencialArquivo) : int.MaxValue;
                // registroAtual was already incremented, so detalhes[registroAtual] is the next
                // detail, and the last detail uses int.MaxValue as its bound. Example: details at
                // sequences 2 and 4 with a Pix line at 3 give that line to the first detail, and
                // the second gets Pix data only if a Pix line above 4 exists.
                var detalhePix = detalhesPix.FirstOrDefault(x => ConvertExtentions.To<int>(x.SequencialArquivo) > ConvertExtentions.To<int>(detalhe1Retorno.SequencialArquivo)
                    && ConvertExtentions.To<int>(x.SequencialArquivo) < proximoSequencial);
                // The motive text is taken in two-character codes, and each code is looked up
                // among the motives of the occurrence matched on the next line.
                var codigosMotivo = ExtensoesDeString.ListaDeStringsPorGroupDe(detalhe1Retorno.MotivoOcorrencia, 2);
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in codigosMotivo)
                {
                    var motivoBancario = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" code with no table entry is dropped. Any other unknown code is kept
                    // with an empty description, and so is every non-"00" code when the occurrence
                    // code itself is not in the table.
                    if (motivoBancario == null && motivo == "00")
                        continue;

                    motivos.Add(new MotivoOcorrencia
                    {
                        Codigo = motivoBancario?.Codigo ?? motivo,
                        Descricao = motivoBancario?.Descricao ?? ""
                    });
                }

                var dataCredito = ExtensoesDeString.ConverteStringParaData(detalhe1Retorno.DataDoCredito, "ddMMyy");
                var dataLiquidacao = ExtensoesDeString.ConverteStringParaData(detalhe1Retorno.DataLiquidacao, "ddMMyy");
                var valorCredito = ExtensoesDeString.ConvertTo2Decimal(detalhe1Retorno.ValorDoLancamento);
                // A title counts as paid only with a credit date other than DateTime.MinValue and
                // a credit value above zero.
                var pago = dataCredito != DateTime.MinValue && valorCredito > decimal.Zero;

                // Fallback: if the credit date gives MinValue but the value is, say, 150.00 and
                // the occurrence's status is Baixado, the title is marked paid and the liquidation
                // date is used as the credit date.
                if (!pago
                    && ocorrenciaBancaria?.StatusTitulo == ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)
                    && valorCredito > decimal.Zero)
                {
                    dataCredito = dataLiquidacao;
                    pago = true;
                }

                var outrosAcrescimos = detalhe1Retorno.OutrosRecebimento;
                // Other additions are reported only for paid titles and are zeroed otherwise.
                if (!pago)
                    outrosAcrescimos = default(decimal);

                var valorTarifa = detalhe1Retorno.ValorDaTarifa;

                // Banco comes from the account filled from the header, not from the detail.
                // ContaBancaria loses leading zeros ("00012345" becomes "12345"), and
                // NumeroControle loses leading zeros and then surrounding spaces ("000789   "
                // becomes "789"). ValorPago takes the title value, while the computed credit value
                // is assigned separately below.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = ExtensoesDeString.ConverteDataParaString(dataCredito, "dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta?.TrimStart('0'),
                    DataOcorrencia = ExtensoesDeString.ConverteDataParaString(dataLiquidacao, "dd/MM/yyyy"),
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.IofDoDesconto,
                    ValorTaxaCobranca = valorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = outrosAcrescimos,
                    Pagamento = pago,
                    TipoDeCobranca = detalhe1Retorno.TipoCobranca,
                    TipoDeCobrancaAnterior = detalhe1Retorno.TipoCobrancaAnterior,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorOutrasDespesas = detalhe1Retorno.OutrasDespesas,
                    LinkUrlPix = detalhePix != null ? detalhePix.LinkUrlPix : null,
                    TxIdPix = detalhePix != null ? detalhePix.TxIdPix : null,
                    JurosDoDesconto = detalhe1Retorno.JurosDoDesconto
                };

                if (detalhe1Retorno.Ocorrencia == "72")
                {
                    // For occurrence "72", the duplicate-discount mode (ModalidadeId 2) is flagged
                    // only when the credited amount is below the paid value and discount interest
                    // is positive.
                    if (valorCredito < ocorrencia.ValorPago && ocorrencia.JurosDoDesconto > decimal.Zero)
                    {
                        // Example: credit 95.00, ValorPago 100.00 and JurosDoDesconto 1.50 meet
                        // both conditions and set these two values. A credit of 100.00 would leave
                        // them unset.
                        ocorrencia.ValoresDescontoDuplicataVemDoLayout = true;
                        ocorrencia.ModalidadeId = 2;
                    }
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);

                // Occurrence "02" leaves ValorCredito unassigned by this method. Every other code
                // receives the parsed credit value, even when the title is not marked as paid.
                if (detalhe1Retorno.Ocorrencia != "02")
                    ocorrencia.ValorCredito = valorCredito;
            }
        }

        /// <summary>
        /// Fills and returns the inherited ContaCorrenteCobranca, so callers receive the same
        /// object on each call, rebuilt from the new records.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
