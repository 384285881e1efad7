/*
 * Reads a fixed-width return file through a FileHelpers MultiRecordEngine whose selector sorts
 * each line into header, trailer or detail by its prefix. The parsed details then become
 * OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca. Each detail's occurrence code
 * and reason codes are looked up in the bank's occurrence table. A payment flag is derived from
 * the credit date, the credit value and the occurrence's title status. An optional callback
 * receives progress every 500 details.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC
{
    public class RetornoBancoBradescoCob400DebitoCc : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400DebitoCc()
        {
            LayoutBancario = new BancoBradescoCob400DebitoCcLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector can return only these three types, and any other line makes it throw
            // instead of skipping the line.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                         new[]
                                         {
                                             typeof (BancoBradescoCob400DebitoCcHeaderRetorno),
                                             typeof (BancoBradescoCob400DebitoCcDetalhe1Retorno),
                                             typeof (BancoBradescoCob400DebitoCcTrailerRetorno)
                                         });
        }

        private Type RecordSelector(MultiRecordEngine engine, String recordString)
        {
            Type tipo;
            // Header and trailer are tried before details, and the first test that matches decides
            // the type.
            if (ValidaHeadersTrailers(recordString, out tipo)) return tipo;
            if (ValidaDetalhes(recordString, out tipo)) return tipo;
            // A single unrecognised line stops the whole parse, and the message carries that
            // line's full text.
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(String recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (BancoBradescoCob400DebitoCcHeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof (BancoBradescoCob400DebitoCcTrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(String recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof (BancoBradescoCob400DebitoCcDetalhe1Retorno);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(String recordString)
        {
            // Needs 0, the Retorno integer and the literal RETORNO as prefix, plus 237 in
            // characters 76 to 78. The && short-circuits, so Substring runs only on lines that
            // passed the prefix, and such lines then need at least 79 characters.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO"))
                   && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(String recordString)
        {
            // The prefix is 9 followed by the Retorno integer, and the literal 237 must sit in
            // characters 4 to 6.
            return
                recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>()))
                &&
                recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(String recordString)
        {
            // A detail is recognised only by its first three characters, 101 or 102, with no
            // bank-code check.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }


        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second conversion on the same instance from duplicating
            // occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Takes the first record whose exact type is the header. If the file has none, header
            // stays null and the file-level fields below keep their earlier values.
            BancoBradescoCob400DebitoCcHeaderRetorno header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400DebitoCcHeaderRetorno)).Cast<BancoBradescoCob400DebitoCcHeaderRetorno>().FirstOrDefault();

            List<BancoBradescoCob400DebitoCcDetalhe1Retorno> listaDeOcorrencias = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400DebitoCcDetalhe1Retorno)).Cast<BancoBradescoCob400DebitoCcDetalhe1Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Removes any directory from the stored name, and only when a header exists.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrencias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var cont = 0;
            var qtd = listaDeOcorrencias.Count;
            foreach (var detalhe1Retorno in listaDeOcorrencias)
            {
                cont++;
                // With 1200 details the callback fires at 500 and 1000 only. Fewer than 500
                // details give no callback, and a null callback is skipped.
                if (cont % 500 == 0)
                    progresso?.Invoke(cont, qtd, $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {qtd}");

                var motivosRejeicao = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // Null when the code is missing from the table. The motives then keep no
                // description and both Baixado checks below come out false.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var conversorDeOcorrencias = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosRejeicao)
                {
                    var motivoEncontrado = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unmatched 00 is dropped. Other unmatched codes are kept with their raw
                    // code and an empty description, e.g. an unmatched 00 and 35 leave one motive,
                    // 35, with no text.
                    if (motivoEncontrado == null && motivo == "00")
                        continue;
                    var item = new MotivoOcorrencia(){Codigo = motivoEncontrado?.Codigo ?? motivo, Descricao = motivoEncontrado?.Descricao ?? ""};
                    conversorDeOcorrencias.Add(item);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as paid when a credit date was read, so it is not
                // DateTime.MinValue, and the credit is positive.
                var pagamento = dataCredito != DateTime.MinValue &&
                                detalhe1Retorno.ValorDoCredito > 0;
                // Fallback for occurrences whose status is Baixado: a positive credit without a
                // credit date takes the occurrence date, e.g. a credit of 150.00 with a blank date
                // becomes paid on the occurrence date.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                         dataCredito != DateTime.MinValue)
                {
                    // With a Baixado status, a credit date and a zero credit also count as
                    // payment, and the date is kept as read.
                    pagamento = true;
                }

                // Banco falls back to 237 without a header. SeuNumero loses leading zeros and then
                // surrounding spaces, e.g. 000123 becomes 123 and 0000 becomes empty, while a null
                // stays null.
                var retorno = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "237",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = conversorDeOcorrencias,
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

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(retorno);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills the inherited ContaCorrenteCobranca and returns that same instance.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
