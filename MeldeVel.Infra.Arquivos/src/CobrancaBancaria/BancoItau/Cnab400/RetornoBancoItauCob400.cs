/*
 * Reads an Itaú CNAB 400 return file and turns its lines into collection occurrences on
 * ContaCorrenteCobranca. A FileHelpers multi-record engine asks RecordSelector which record class
 * each line is, based on fixed character positions. Once the lines are parsed, the type 1, 3 and 4
 * details get a running sequence number in file order. Each type 1 detail then claims the type 3
 * and type 4 details that follow it, up to the next type 1. The progress callback fires every 500
 * type 1 details.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400
{
    public class RetornoBancoItauCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob400()
        {
            LayoutBancario = new BancoItauCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector may only return one of these five types, so any new record class must
            // be registered here as well.
            var arquivoDeRetorno = new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoItauCob400HeaderRetorno),
                typeof(BancoItauCob400Detalhe1Retorno),
                typeof(BancoItauCob400Detalhe3Retorno),
                typeof(BancoItauCob400Detalhe4Retorno),
                typeof(BancoItauCob400TrailerRetorno)
            );

            return arquivoDeRetorno;
        }

        /// <summary>
        /// Header and trailer are tested before details, so their more specific prefixes win. Any
        /// line matching neither group aborts the read with an exception that quotes the line.
        /// </summary>
        private System.Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var typeHeaderTrailer))
                return typeHeaderTrailer;

            if (ValidaDetalhes(recordString, out var type))
                return type;

            throw new System.Exception($@"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out System.Type type)
        {
            var emprestimo = "EMPRESTIMO";
            if (SeForHeaderDoArquivo(recordString))
            {
                // Characters 11 to 25 of the header are checked for this marker, and a file
                // carrying it is rejected before any detail is read.
                if (recordString.Substring(11, 15).Contains(emprestimo))
                    throw new System.Exception("Arquivo incompatível com o layout! Não permitido arquivo de desconto");
                type = typeof(BancoItauCob400HeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400TrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out System.Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCob400Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoItauCob400Detalhe3Retorno);
                return true;
            }

            if (SeForDetalhe4(recordString))
            {
                type1 = typeof(BancoItauCob400Detalhe4Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForDetalhe3(string recordString)
        {
            return recordString.StartsWith("3");
        }

        private static bool SeForDetalhe4(string recordString)
        {
            return recordString.StartsWith("4");
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The header must start with "0", the integer value of the Retorno enum and "RETORNO",
            // and must carry "341" at positions 76 to 78. Because && short-circuits, the Substring
            // only runs on lines that already match the prefix.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("341");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The trailer is "9" plus the Retorno value, with the bank code "341" at positions 4
            // to 6.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("341");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // A type 1 detail starts with "101" or "102" and has "00" at positions 21 and 22. Any
            // other line starting with "1" reaches the exception in RecordSelector.
            return (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");
        }

        /// <summary>
        /// Occurrence codes for tariff records, checked against each type 1 detail further down.
        /// </summary>
        private const string ocorrenciaTarifa80 = "80";

        private const string ocorrenciaTarifa83 = "83";

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, System.Action<int, int, string> progresso = null)
        {
            // The list is cleared so that reading again on the same instance does not keep
            // occurrences from a previous file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Sequence numbers must exist before the grouping below, which relies only on
            // Sequencia to link type 3 and type 4 details to their type 1.
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivo);
            // The header is optional. Without one, the file date and bank are not set from it, and
            // occurrences take whatever Banco the account already holds.
            var headerRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400HeaderRetorno)).Cast<BancoItauCob400HeaderRetorno>().FirstOrDefault();
            var listaDetalhe1 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe1Retorno)).Cast<BancoItauCob400Detalhe1Retorno>().ToList();
            var listaDetalhe3 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe3Retorno)).Cast<BancoItauCob400Detalhe3Retorno>().ToList();
            var listaDetalhe4 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe4Retorno)).Cast<BancoItauCob400Detalhe4Retorno>().ToList();

            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivo);
            if (headerRetorno != null)
            {

                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Keeps only the file name and drops any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            var ocorrencias = new TabelasDoBancoItau().OcorrenciaBancarias();
            var contador = 0;
            var totalDetalhe = listaDetalhe1.Count;
            foreach (var detalhe1Retorno in listaDetalhe1)
            {
                contador += 1;
                // Progress is reported only on multiples of 500. With 1200 details it fires at 500
                // and 1000, with no final call at 1200.
                if (contador % 500 == 0)
                {
                    var messageProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {totalDetalhe}";
                    progresso?.Invoke(contador, totalDetalhe, messageProgresso);
                }
                // The lists keep file order, so the first type 1 with a higher sequence is the
                // very next one. A result of 0 marks the last type 1, whose group runs to the end
                // of the file.
                var proximoDetalhe1 = listaDetalhe1.FirstOrDefault(l => l.Sequencia > detalhe1Retorno.Sequencia);
                var sequenciaProximoDetalhe1 = proximoDetalhe1?.Sequencia ?? 0;

                // The rejection field is split into two-character codes, so "0312" gives "03" and
                // "12". A "00" with no table entry is skipped, and an unknown code is kept with an
                // empty description.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaMotivoOcorrencias = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorrencia = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;

                    var motivoOcorrenciaRetorno = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    listaMotivoOcorrencias.Add(motivoOcorrenciaRetorno);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A record counts as a payment when the credit date parsed and the credit value is
                // above zero, or when the occurrence's table status is Baixado.
                var pagamento = (dataCredito != System.DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0.00m) || ocorrencia?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;

                // When no credit date could be parsed, the occurrence date is used in its place.
                if (dataCredito == System.DateTime.MinValue)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                }

                // Leading zeros are stripped from SeuNumero, so "000123 " becomes "123". The
                // account is the account number joined with its check digit, and code "04" sets
                // NaoAtualizarDadosCobranca.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.NumeroCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta + detalhe1Retorno.ContaDigito,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaMotivoOcorrencias,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento.Trim().ConvertTo2Decimal(),
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    JurosDoDesconto = detalhe1Retorno.JurosDoDesconto.ConvertTo2Decimal(),
                    Pagamento = pagamento,
                    NaoAtualizarDadosCobranca = detalhe1Retorno.Ocorrencia.Equals("04")
                };

                var listaOcorrenciasDeTarifa = new List<string> { ocorrenciaTarifa80, ocorrenciaTarifa83 };
                if (listaOcorrenciasDeTarifa.Contains(detalhe1Retorno?.Ocorrencia))
                {
                    //Tarifas de baixa o valor vem zerado na detalhe 1, precisamos pegar o valor da tarifa que vem no campo ValorDoCredito
                    ocorrenciaCobranca.ValorCredito = 0;
                    ocorrenciaCobranca.ValorTaxaCobranca = detalhe1Retorno.ValorDoCredito;
                }

                //detalhe registro 3 - Pix
                var detalheRegistro3 = listaDetalhe3.FirstOrDefault(x => x.Sequencia > detalhe1Retorno.Sequencia && (x.Sequencia < sequenciaProximoDetalhe1 || sequenciaProximoDetalhe1 == 0));
                if (detalheRegistro3 != null)
                {
                    if (!string.IsNullOrEmpty(detalheRegistro3.CodigoErroPix?.Trim()))
                    {
                        // The Pix error code is looked up in the same occurrence's motive table
                        // and added only when found. listaMotivoOcorrencias is the list already
                        // assigned to MotivosOcorrencia, so the addition shows up on the
                        // occurrence.
                        var erro = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == detalheRegistro3.CodigoErroPix);
                        if (erro != null)
                        {
                            var cep = new MotivoOcorrencia
                            {
                                Codigo = erro?.Codigo,
                                Descricao = erro?.Descricao ?? ""
                            };
                            listaMotivoOcorrencias.Add(cep);
                        }
                    }

                    ocorrenciaCobranca.QrCodePix = detalheRegistro3.QrCodePix.Trim();

                }

                var listaDetalhe4DoTitulo = listaDetalhe4.Where(x => x.Sequencia > detalhe1Retorno.Sequencia && (x.Sequencia < sequenciaProximoDetalhe1 || sequenciaProximoDetalhe1 == 0)).ToList();
                listaDetalhe4DoTitulo?.ForEach(detalhe4 =>
                {
                    var indice = 0;
                    // Up to seven split slots are read by reflection, so the record class needs
                    // public fields named Agencia1..7, Conta1..7, ValorCredito1..7 and
                    // ValorEncargo1..7. The first empty or all-zero agency ends that detail,
                    // because the return exits the lambda and moves on to the next type 4.
                    while (indice < 7)
                    {
                        indice += 1;
                        var agencia = detalhe4.GetType().GetField($"Agencia{indice}").GetValue(detalhe4);
                        if (string.IsNullOrEmpty(agencia?.ToString().TrimStart('0')))
                            return;
                        var conta = detalhe4.GetType().GetField($"Conta{indice}").GetValue(detalhe4);
                        var valorCredito = detalhe4.GetType().GetField($"ValorCredito{indice}").GetValue(detalhe4);
                        var valorEncargo = detalhe4.GetType().GetField($"ValorEncargo{indice}").GetValue(detalhe4);
                        // A null credit or charge value becomes 0.
                        var valor = valorCredito != null ? valorCredito.To<decimal>() : 0.00m;
                        var ocorrenciaRateioCredito = new OcorrenciaRateioCredito
                        {
                            NossoNumero = ocorrenciaCobranca.NossoNumero,
                            NumeroControle = ocorrenciaCobranca.NumeroControle,
                            Banco = ocorrenciaCobranca.Banco,
                            Agencia = agencia.ToString(),
                            Conta = conta?.ToString(),
                            ValorCredito = valor,
                            ValorEncargo = valorEncargo != null ? valorEncargo.To<decimal>() : 0.00m
                        };
                        ocorrenciaCobranca.OcorrenciasRateioCredito.Add(ocorrenciaRateioCredito);
                    }
                });


                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Only type 1, 3 and 4 records are numbered, counting from 1, while header and trailer are
        /// skipped. The same array always gets the same numbers.
        /// </summary>
        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {

            var sequencia = 1;
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                switch (registro)
                {
                    case BancoItauCob400Detalhe1Retorno detalhe1:
                        detalhe1.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BancoItauCob400Detalhe3Retorno detalhe3:
                        detalhe3.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BancoItauCob400Detalhe4Retorno detalhe4:
                        detalhe4.Sequencia = sequencia;
                        sequencia++;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca from the parsed records and returns that same
        /// instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,System.Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
