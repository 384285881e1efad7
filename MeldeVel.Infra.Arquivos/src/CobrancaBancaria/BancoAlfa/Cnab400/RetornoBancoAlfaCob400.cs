/*
 * Reads a bank collection return file by registering four record types with a FileHelpers
 * MultiRecordEngine and picking the type for each line from its leading characters, fixed
 * positions or length. The parsed records then go to ConvertaListaDeRegistrosEmOcorrenciaCobranca,
 * which turns each detail record into an OcorrenciaCobranca on the inherited
 * ContaCorrenteCobranca. Along the way it resolves occurrence and reason codes against the bank's
 * occurrence table and decides whether each entry counts as a payment. The ContaCorrenteCobranca
 * object is the shared state and is filled in place, after its occurrence list is cleared at the
 * start of each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400
{
    public class RetornoBancoAlfaCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoAlfaCob400()
        {
            // The layout is set here so the inherited reading code has it before any file is
            // parsed.
            LayoutBancario = new BancoAlfaCob400Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The types passed here must cover every type RecordSelector can return, or the engine
            // cannot build that record.
            return new MultiRecordEngine(RecordSelector,
                                         typeof(BancoAlfaCob400HeaderRetorno),
                                         typeof(BancoAlfaCob400Detalhe1Retorno),
                                         typeof(BancoAlfaCob400TrailerRetorno),
                                         typeof(BancoAlfaCob400TrailerError));
        }

        /// <summary>
        /// Header and trailer checks run before the detail check, and a line matching neither
        /// throws, which stops the whole read at that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoAlfaCob400HeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoAlfaCob400TrailerRetorno);
                return true;
            }
            // This is tested last among the three, so a short line is only typed as an error
            // trailer when it did not already match the header or trailer prefixes.
            if (SeForTrailerDoArquivoError(recordString))
            {
                type = typeof(BancoAlfaCob400TrailerError);
                return true;
            }
            
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoAlfaCob400Detalhe1Retorno);
                return true;
            }
            
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Once the prefix matches, Substring(76, 3) needs the line to be at least 79
            // characters long, otherwise it throws ArgumentOutOfRangeException.
            return recordString.StartsWith($@"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("025");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith($@"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("025");
        }

        private static bool SeForTrailerDoArquivoError(string recordString)
        {
            return recordString.Length < 50;
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Detail lines are recognised only by a leading "101" or "102".
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second conversion on the same instance from appending to the
            // occurrences of the previous file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // The first detail record, not a header record, supplies the file date and bank; with
            // no detail records these fields stay unchanged.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAlfaCob400Detalhe1Retorno)).Cast<BancoAlfaCob400Detalhe1Retorno>().FirstOrDefault();

            var registrosDetalhe = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAlfaCob400Detalhe1Retorno)).Cast<BancoAlfaCob400Detalhe1Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataOcorrencia;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var tabelasDoBanco = new TabelasDoBancoAlfaCob400().OcorrenciaBancarias();
            
            var ocorrenciaConta = 0;
            var totalOcorrencias = registrosDetalhe.Count;
            foreach (var detalhe1Retorno in registrosDetalhe)
            {
                ocorrenciaConta += 1;

                // Progress is reported only on every 500th record, so with 1200 records it fires
                // at 500 and 1000 and never at the final count.
                if (ocorrenciaConta % 500 == 0)
                    progresso?.Invoke(ocorrenciaConta, totalOcorrencias, $"Realizando a leitura do arquivo, ocorrências lidas {ocorrenciaConta} de {totalOcorrencias}");

                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // When the occurrence code is not in the bank table, ocorrencia is null and every
                // reason code below is kept with an empty description.
                var ocorrencia = tabelasDoBanco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var motivoPesquisado = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unknown "00" reason is dropped, while any other unknown code is kept with
                    // its raw value and an empty description.
                    if (motivoPesquisado == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoPesquisado?.Codigo ?? motivo,
                        Descricao = motivoPesquisado?.Descricao ?? ""
                    };

                    listaMotivos.Add(motivoOcorrencia);
                }

                // DateTime.MinValue is treated as "no credit date" in the payment test that
                // follows.
                var dataPagamento = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var baixa = dataPagamento != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
                // Without a credit date, a record still counts as paid when its occurrence maps to
                // the Baixado status and an amount was paid, using the occurrence date as the
                // payment date.
                if (!baixa && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataPagamento = detalhe1Retorno.DataOcorrencia;
                    baixa = true;
                }

                var novaOcorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero?.Trim().TrimStart('0').PadLeft(11, '0'),
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataPagamento.ConverteDataParaString("ddMMyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    ContaBancaria = detalhe1Retorno.IdentificacaoEmpresa?.PadLeft(17, '0')
                        .Substring(9,
                                   8),
                    DataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = listaMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    ValorJurosPago = detalhe1Retorno.JurosPorAtraso,
                    ValorOutrasDespesas = detalhe1Retorno.OutrasDespesas,
                    ModalidadeId = detalhe1Retorno.CodigoCarteira.To<int>(),
                    Pagamento = baixa
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(novaOcorrencia);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The conversion fills the inherited ContaCorrenteCobranca in place and returns that
            // same instance rather than a new one.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
