/*
 * Reads Banco do Brasil CNAB 400 return files for the Convenio7 layout and turns them into
 * collection occurrences on the inherited ContaCorrenteCobranca. A FileHelpers MultiRecordEngine
 * parses each line, and RecordSelector picks the record class from the line's opening characters.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed array. It reads file-level
 * data from the header, walks the type-7 detail records in order and attaches to each one the PIX
 * record that follows it. It also maps motive codes through the bank's occurrence table and
 * decides whether the entry counts as a payment. The occurrence list is cleared and refilled on
 * every conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio7
{
    public class RetornoBancoDoBrasilCbr641Convenio7 : BaseLeitorDeArquivosCobranca
    {
        private const string ocorrenciaDescontada72 = "72";
        private const string ocorrenciaConfirmada = "02";//Entrada Confirmda

        public RetornoBancoDoBrasilCbr641Convenio7()
        {
            // Gives the base class the Convenio7 layout as LayoutBancario.
            LayoutBancario = new BancoDoBrasilCbr641Convenio7Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers each record type that RecordSelector can return, so the engine can build
            // whichever type the selector picks for a line.
            var engine = new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
            typeof(BancoDoBrasilCbr641HeaderRetorno),
            typeof(BancoDoBrasilCbr641Detalhe7Retorno),
            typeof(BancoDoBrasilCbr641Detalhe5EmailRetorno),
            typeof(BancoDoBrasilCbr641TrailerRetorno),
            typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno),
            typeof(BancoDoBrasilCbr641Detalhe5NumeroBoletoCedente)
            );
            return engine;
        }
        /// <summary>
        /// Headers and trailers are tested before details. A line that matches no rule throws with
        /// that line's text, so a single unrecognised record stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type)) return type;
            if (ValidaDetalhes(recordString, out type)) return type;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) { type = typeof(BancoDoBrasilCbr641HeaderRetorno); return true; }
            if (SeForTrailerDoArquivo(recordString)) { type = typeof(BancoDoBrasilCbr641TrailerRetorno); return true; }
            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // The prefixes "70", "501", "510" and "506" do not overlap, so the order of these
            // checks does not change which type is chosen.
            if (SeForDetalhe7(recordString)) { type1 = typeof(BancoDoBrasilCbr641Detalhe7Retorno); return true; }
            if (SeForDetalhe5(recordString)) { type1 = typeof(BancoDoBrasilCbr641Detalhe5EmailRetorno); return true; }
            if (SeForDetalhe5BoletoComPix(recordString)) { type1 = typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno); return true; }
            if (SeForDetalhe5BoletoCedente(recordString)) { type1 = typeof(BancoDoBrasilCbr641Detalhe5NumeroBoletoCedente); return true; }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Needs both the record prefix and "001" in the three characters starting at index 76.
            // A line that matches the prefix but is shorter than 79 characters makes Substring
            // throw.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) && recordString.Substring(76, 3).Equals("001");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Same rule for the trailer, with "001" expected in the three characters starting at
            // index 4.
            return recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>())) && recordString.Substring(4, 3).Equals("001");
        }
        private static bool SeForDetalhe7(string recordString)
        {
            return recordString.StartsWith("70");
        }
        private static bool SeForDetalhe5(string recordString)
        {
            return recordString.StartsWith("501");
        }
        private static bool SeForDetalhe5BoletoComPix(string recordString)
        {
            return recordString.StartsWith("510");
        }
        private static bool SeForDetalhe5BoletoCedente(string recordString)
        {
            return recordString.StartsWith("506");
        }
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Cleared first so that a second conversion on the same instance does not keep
            // occurrences from an earlier file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. With no header, the file-level fields below keep
            // their earlier values, and each occurrence takes whatever Banco was already set.
            var header =
                listaDeRegistrosDoArquivo
                    .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641HeaderRetorno))
                    .Cast<BancoDoBrasilCbr641HeaderRetorno>()
                    .FirstOrDefault();

            // Filtering keeps the array's order, and the sequence lookups below rely on that order
            // to find the next detail.
            var listaDetalhe1 =
                listaDeRegistrosDoArquivo
                    .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641Detalhe7Retorno))
                    .Cast<BancoDoBrasilCbr641Detalhe7Retorno>()
                    .ToList();

            var listaPixQrCode =
                    listaDeRegistrosDoArquivo
                    .Where(c => c.GetType() == typeof(BancoDoBrasilCbr641Detalhe5BoletoPixRetorno))
                    .Cast<BancoDoBrasilCbr641Detalhe5BoletoPixRetorno>()
                    .ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file-name part of the stored path, e.g. "C:\in\RET.txt" becomes
                // "RET.txt".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            // The occurrence table is built once per conversion and shared by every detail.
            var ocorrenciaBancarias = new TabelasDoBancoDoBrasilCnab400().OcorrenciaBancarias();

            int ocorenciaAtual = 0;
            int totalOcorencia = listaDetalhe1.Count;
            foreach (var detalhe1Retorno in listaDetalhe1)
            {
                ocorenciaAtual++;

                // Reports only at multiples of 500. With 1,200 details the callback runs at 500
                // and 1,000, and it never runs when there are fewer than 500 or when progresso is
                // null.
                if (ocorenciaAtual % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {ocorenciaAtual} de {totalOcorencia}";
                    progresso?.Invoke(ocorenciaAtual, totalOcorencia, msg);
                }

                // The next detail is the first type-7 record with a higher sequence number. The
                // last detail has none, so its upper bound becomes 0.
                var proximoDetalhe =
                   listaDetalhe1
                       .FirstOrDefault(l => l.SequencialArquivo.To<int>() > detalhe1Retorno.SequencialArquivo.To<int>());

                var sequenciaProximoRegistro = proximoDetalhe?.SequencialArquivo.To<int>() ?? 0;

                // Picks the first PIX record that lies after this detail and before the next one,
                // where 0 means no upper bound. Example: with details at sequences 2 and 5 and a
                // PIX record at 3, detail 2 gets that record, and detail 5 gets nothing unless a
                // PIX record sits after 5.
                var pixRetorno =
                    listaPixQrCode
                        .FirstOrDefault(x => x.SequencialArquivo.To<int>() > detalhe1Retorno.SequencialArquivo.To<int>() &&
                                             (x.SequencialArquivo.To<int>() < sequenciaProximoRegistro || sequenciaProximoRegistro == 0));

                // The motive field is read as a run of two-character codes.
                var listaDeMotivo = detalhe1Retorno.MotivoOcorrencia.ListaDeStringsPorGroupDe(2);

                var ocorrenciaBancaria =
                    ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencias = new List<MotivoOcorrencia>();
                foreach (var motivo in listaDeMotivo)
                {
                    // A code found in the occurrence's motive table takes that table's
                    // description. An unknown code other than "00" is still kept, with an empty
                    // description. When the occurrence code itself is missing from the table,
                    // every code counts as unknown.
                    var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;//NÃO RETIRE POIS NÃO AFETA OS TESTES UNITÁRIOS

                    var mo = new MotivoOcorrencia()
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };

                    motivosOcorrencias.Add(mo);
                }

                // The payment test below treats DateTime.MinValue as meaning there is no credit
                // date.
                var dataCredito =
                    detalhe1Retorno
                        .DataDoCredito
                        .ConverteStringParaData("ddMMyy");

                var dataLiquidacao = 
                    detalhe1Retorno
                        .DataLiquidacao
                        .ConverteStringParaData("ddMMyy");

                // A payment needs both a credit date and a posted amount greater than zero.
                bool pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoLancamento > 0;

                // Fallback for occurrences whose status is Baixado and that have money posted but
                // no credit date. The liquidation date becomes the credit date. Example: posted
                // 150.00, blank credit date and status Baixado give Pagamento true and DataCredito
                // equal to DataOcorrencia.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoLancamento > 0)
                {
                    dataCredito = dataLiquidacao;
                    pagamento = true;
                }

                // Other additions are zero for occurrence codes "85" and "86", and the next check
                // also makes them zero for any entry that is not a payment.
                var valorOutrosAcrescimos =
                    detalhe1Retorno.Ocorrencia == "85" ||
                    detalhe1Retorno.Ocorrencia == "86"
                        ? 0
                        : detalhe1Retorno.OutrosRecebimento;

                if (!pagamento)
                    valorOutrosAcrescimos = 0;

                // The posted amount becomes ValorCredito below, while ValorPago takes the title's
                // face value.
                var valorDoPago = detalhe1Retorno.ValorDoLancamento;

                var valorTarifaOcorrencia = detalhe1Retorno.ValorDaTarifa;

                var ocorrenciaBancaria1 = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta?.TrimStart('0'),
                    DataOcorrencia = dataLiquidacao.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = motivosOcorrencias,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.IofDoDesconto,
                    ValorTaxaCobranca = valorTarifaOcorrencia,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = valorOutrosAcrescimos.To<decimal>(),
                    Pagamento = pagamento,
                    TipoDeCobranca = detalhe1Retorno.TipoCobranca,
                    TipoDeCobrancaAnterior = detalhe1Retorno.TipoCobrancaAnterior,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorOutrasDespesas = detalhe1Retorno.OutrasDespesas,
                    LinkUrlPix = pixRetorno?.LinkUrlPix,
                    TxIdPix = pixRetorno?.TxIdPix,
                    JurosDoDesconto = detalhe1Retorno.JurosDoDesconto
                };

                // For code 72, a posted amount below the title value together with positive
                // discount interest marks the values as coming from the layout and sets
                // ModalidadeId to 2. Example: title 1,000.00, posted 980.00 and discount interest
                // 20.00 qualify, while posted 1,000.00 does not.
                if (detalhe1Retorno.Ocorrencia == ocorrenciaDescontada72)
                {
                    if(valorDoPago < ocorrenciaBancaria1.ValorPago && ocorrenciaBancaria1.JurosDoDesconto > 0)
                    {
                        ocorrenciaBancaria1.ValoresDescontoDuplicataVemDoLayout = true;
                        ocorrenciaBancaria1.ModalidadeId = 2;
                    }
                }

                // Every occurrence except "02" (entry confirmation) gets the posted amount as its
                // credit value. For "02", ValorCredito keeps the object's default.
                if (detalhe1Retorno.Ocorrencia != ocorrenciaConfirmada)
                {
                    ocorrenciaBancaria1.ValorCredito = valorDoPago;
                }

                // For status 13, the fee falls back to other expenses when the tariff is zero or
                // less. Example: tariff 0 and expenses 3.50 give a fee of 3.50.
                if (ocorrenciaBancaria?.StatusTitulo == 13)
                {
                    ocorrenciaBancaria1.ValorTaxaCobranca = detalhe1Retorno.ValorDaTarifa > 0 ? detalhe1Retorno.ValorDaTarifa : detalhe1Retorno.OutrasDespesas;
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaBancaria1);
            }
        }

        /// <summary>
        /// Fills ContaCorrenteCobranca and returns the instance held there rather than a new
        /// object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
