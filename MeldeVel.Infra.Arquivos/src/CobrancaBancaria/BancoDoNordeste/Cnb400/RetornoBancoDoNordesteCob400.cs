/*
 * Reads a Banco do Nordeste CNAB 400 return file and turns its detail lines into
 * OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca. A FileHelpers
 * MultiRecordEngine calls RecordSelector for each line, which classifies it as header, trailer or
 * detail and throws on anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca then passes the
 * parsed records to PreencheListaDeRegistro. That method copies file-level data from the header
 * and resolves each detail's occurrence and reason codes against TabelasDoBancoDoNordeste. It also
 * works out the credit date and whether the entry counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400
{
    public class RetornoBancoDoNordesteCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Compared with each detail's Ocorrencia to decide whether the credit date may be taken
        /// from the detail line instead of the header.
        /// </summary>
        public const string CodigoLiquidacaoNormal = "06";

        public RetornoBancoDoNordesteCob400()
        {
            LayoutBancario = new BancoDoNordesteCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector picks which of these three record types parses each line, so every
            // type it can return must be listed here.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoDoNordesteCob400Detalhe1Retorno),
                typeof(BancoDoNordesteCob400HeaderRetorno),
                typeof(BancoDoNordesteCob400TrailerRetorno));
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance the reader holds, after it has been
        /// refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means a second read replaces the earlier occurrences instead of
            // adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // If no header record exists, this is null, the file-level fields below keep their
            // values, and the credit-date fallback becomes null.
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoNordesteCob400HeaderRetorno))
                                                  .Cast<BancoDoNordesteCob400HeaderRetorno>()
                                                  .FirstOrDefault();

            // Trailer records are parsed but not used in building the occurrences.
            var detalhes = listaDeRegistrosDoArquivo.Where(c=>c.GetType() == typeof(BancoDoNordesteCob400Detalhe1Retorno))
                                                    .Cast<BancoDoNordesteCob400Detalhe1Retorno>().ToList();
            
            if (header!=null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataProcessamento;
                // Keeps only the file name part, so a full path such as a directory plus the name
                // becomes just the name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var tabela = new TabelasDoBancoDoNordeste();
            var ocorrenciaBancaria = tabela.OcorrenciaBancarias();

            // Progress is reported only on every 500th detail: with 1200 details the callback runs
            // at 500 and 1000 and never at 1200. A null callback is skipped.
            int contador = 0;
            int total = detalhes.Count;
            
            foreach (var detalhe1Retorno in detalhes)
            {
                contador++;
                
                if (contador % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {total}";
                    progresso?.Invoke(contador, total, mensagem);
                }
                
                // The reason field is split into two-character codes; for example "0102" gives
                // "01" and "02".
                var listaDeCodigos = detalhe1Retorno.MotivoRejeicao.Trim().ListaDeStringsPorGroupDe(2);

                // When the code has no table entry, oco is null, so every reason code is kept as
                // raw text with an empty description.
                var oco = ocorrenciaBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in listaDeCodigos)
                {
                    var motivoOc = oco?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Reason "00" is dropped only when the table has no entry for it, while
                    // unknown non-zero codes are still kept.
                    if (motivoOc == null && (motivo == "00") ) continue;
                    var item = new MotivoOcorrencia()
                    {
                        Codigo = motivoOc?.Codigo ?? motivo,
                        Descricao = motivoOc?.Descricao ?? ""
                    };
                    listaDeMotivos.Add(item);
                }

                DateTime dataBaixa;
                // True when the six characters from index 16 of MotivoRejeicao do not parse with
                // DateTime.TryParse under the current culture. Substring throws if MotivoRejeicao
                // is shorter than 22 characters.
                bool dataConversaoDaData =
                    !DateTime.TryParse(
                        detalhe1Retorno.MotivoRejeicao.Substring(16,
                            6), out dataBaixa);

                // For occurrence "06" with that flag set, the same six characters are read as
                // ddMMyy. Otherwise the header's DataCredito is used, which is null when there is
                // no header or no DataCredito.
                var dataDeCredito =
                    detalhe1Retorno.Ocorrencia.Equals(CodigoLiquidacaoNormal) && dataConversaoDaData
                    ? (detalhe1Retorno.MotivoRejeicao.Substring(16,
                        6)?.Trim().ConverteStringParaData("ddMMyy")) : header?.DataCredito?.Trim().ConverteStringParaData("ddMMyy" );

                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A null credit date also differs from MinValue, so a positive ValorCredito with
                // no credit date still counts as a payment.
                var pagamento = (dataDeCredito != DateTime.MinValue) &&
                                detalhe1Retorno.ValorCredito > 0;

                // Given the check above, this only changes the result when the credit date equals
                // MinValue and the table gives the occurrence status 4.
                if (pagamento == false && oco?.StatusTitulo == 4 && detalhe1Retorno.ValorCredito > 0)
                {
                    pagamento = true;
                }
                
                // ValorJurosPago takes ValorJuroMora when it is positive, and ValorJuro otherwise.
                // NumeroControle and SeuNumero are trimmed, so a null value there throws.
                var ocorrencia = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDeCredito != null ? ((DateTime)dataDeCredito).ConverteDataParaString("dd/MM/yyyy"):null,
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorCredito,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobranca,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle = detalhe1Retorno.NumeroControle.Trim(),
                    NumeroDocumento = detalhe1Retorno.SeuNumero.Trim(),
                    ValorPago = detalhe1Retorno.ValorTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorJurosPago = detalhe1Retorno.ValorJuroMora > 0 ? detalhe1Retorno.ValorJuroMora : detalhe1Retorno.ValorJuro,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa.ConvertTo2Decimal(),
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutra,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        /// <summary>
        /// A line matching no pattern throws with its text, which stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;
            if (ValidaDetalhes(recordString, out var type2)) return type2;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoDoNordesteCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoDoNordesteCob400TrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line beginning with "9" is treated as the trailer.
            return recordString.StartsWith("9");
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", the integer of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and have "004" at index 76 (positions 77 to 79).
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76,3).Equals("004");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe1(recordString))
            {
                type2 = typeof(BancoDoNordesteCob400Detalhe1Retorno);
                return true;
            }
            type2 = null;
            return false;
        }

        private bool SeForDetalhe1(string recordString)
        {
            // The line must start with "101" or "102" and have "00" at index 21 (positions 22 and
            // 23). Lines shorter than 23 characters make Substring throw.
            return (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");
            
        }
    }
}
