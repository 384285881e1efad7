/*
 * Reads a Banco Safra CNAB 400 return file and turns its detail records into collection
 * occurrences on the inherited ContaCorrenteCobranca. The FileHelpers MultiRecordEngine built in
 * CrieEngineDeGeracaoDoArquivo calls RecordSelector for each line, which picks the header, trailer
 * or detail type from fixed prefixes and markers. ConvertaListaDeRegistrosEmOcorrenciaCobranca
 * takes the parsed records, copies file-level data from the header, and maps each detail record.
 * Occurrence and motive codes are resolved through the bank's occurrence table, and the code
 * decides whether each entry counts as a payment.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400
{
    public class RetornoBancoSafraCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSafraCob400()
        {
            // The Safra CNAB 400 layout is set here so the base reader has it before any file is
            // read.
            LayoutBancario = new BancoSafraCob400Layout();
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // The method fills the inherited account object in place, then returns that same
            // object.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso = null)
        {
            // Clearing first keeps a second read on the same instance from adding to the previous
            // file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();


            // Types are matched exactly, so subclasses of the record types are ignored. Only the
            // first header is used.
            var headerArquivo = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoSafraCob400Header)).Cast<BancoSafraCob400Header>()
                .FirstOrDefault();

            var header1Registros = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoSafraCob400Detalhe1Retorno))
                .Cast<BancoSafraCob400Detalhe1Retorno>()
                .ToList();

            // Without a header, the file-level fields keep their previous values and each
            // occurrence gets a null Banco.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.CodigoBanco;
            }

            int registroAtual = 0;
            int totalRegistro = header1Registros.Count();
            int intervalo = 500;
            // The occurrence table is loaded once per file and searched for every record.
            List<OcorrenciaBancaria> ocorrenciaBancarias = new TabelasDoBancoSafra400().OcorrenciaBancarias();

            foreach (var registroItem in header1Registros)
            {
                registroAtual++;
                // With 1200 details, progress is reported at 500 and 1000 only. A null callback
                // means nothing is reported.
                if (registroAtual % intervalo == 0)
                {
                    var mensagem =
                        string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}",
                            registroAtual, totalRegistro);

                    progresso?.Invoke(registroAtual, totalRegistro, mensagem);
                }

                var codigoRejeicao = registroItem.CodigoRejeicao;
                var codigoRejeicaoPorGroup = codigoRejeicao.ListaDeStringsPorGroupDe(3);


                // An unknown occurrence code leaves this null, so every motive keeps its raw code
                // with an empty description.
                var ocorrenciaBancaria =
                    ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == registroItem.CodigoOcorrencia);

                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in codigoRejeicaoPorGroup)
                {
                    var ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos
                        .FirstOrDefault(m => m.Codigo == motivo);
                    // A "000" code that has no entry in the table is dropped. A "000" code that
                    // the table does list is kept.
                    if (ocorrenciaBancariaMotivo == null & motivo == "000") continue;

                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivoOcorrencia);
                }

                var dataOcorrencia = registroItem.DataOcorrencia;
                var dataCreditoPagamento = registroItem.DataCredito.ConverteStringParaData("ddMMyy");
                // A record counts as a payment when its credit date parses to a real date and an
                // amount was paid.
                var pagamento = dataCreditoPagamento != DateTime.MinValue && registroItem.ValorPago > 0;

                var OcorrenciasBaixa = new List<int>
                {
                    StatusDeBoletoEnum.Baixado.To<int>(),
                    StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                    StatusDeBoletoEnum.BaixaDescontado.To<int>()
                };

                // For a write-off status with an amount paid but no usable credit date, the
                // occurrence date stands in as the credit date. For example, status Baixado,
                // ValorPago 150 and an unparsable DataCredito give pagamento true with the
                // occurrence date.
                if (!pagamento && ocorrenciaBancaria != null && OcorrenciasBaixa.Contains(ocorrenciaBancaria.StatusTitulo.To<int>()) && registroItem.ValorPago > 0)
                {
                    dataCreditoPagamento = dataOcorrencia;
                    pagamento = true;
                }
                else if(!pagamento && ocorrenciaBancaria != null && OcorrenciasBaixa.Contains(ocorrenciaBancaria.StatusTitulo.To<int>()) && dataCreditoPagamento != DateTime.MinValue)
                {
                    pagamento = true;
                }


                // For example, "0001234" pads to "00000000001234". Positions 5 to 13 give
                // "000001234". Stripping zeros gives "1234", and padding to 7 gives "0001234". A
                // longer value such as "12345678" becomes "012345678" and then "12345678", which
                // stays longer than 7.
                string contaBancaria = registroItem.ContaBeneficiario?.Trim().PadLeft(14, '0').Substring(5,9);

                contaBancaria = contaBancaria?.TrimStart('0');
                // An all-zero account trims to an empty string and is left empty instead of being
                // padded.
                if (!string.IsNullOrEmpty(contaBancaria)) contaBancaria = contaBancaria.PadLeft(7, '0');

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = registroItem.NossoNumero,
                    Banco = headerArquivo?.CodigoBanco,
                    DataCredito = dataCreditoPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = registroItem.CodigoOcorrencia,
                    ValorCredito = registroItem.ValorPago,
                    Carteira = registroItem.Carteira,
                    Agencia = registroItem.AgenciaCobranca,
                    ContaBancaria = contaBancaria,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle = registroItem.UsoEmpresa?.TrimStart('0').Trim(),
                    NumeroDocumento = registroItem.SeuNumero,
                    ValorPago = registroItem.ValorPago == 0 ? registroItem.ValorDoTitulo : registroItem.ValorPago,
                    ValorJurosPago = registroItem.ValorJuros,
                    ValorAbatimento = registroItem.ValorAbatimento,
                    ValorIof = registroItem.ValorIof,
                    ValorTaxaCobranca = registroItem.ValorTarifaCobranca,
                    ValorDesconto = registroItem.ValorDesconto,
                    ValorOutrasDespesas = registroItem.ValorOutrasDespessa,
                    Pagamento = pagamento,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The three types listed are the only ones RecordSelector may return.
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoSafraCob400Header),
                typeof(BancoSafraCob400Detalhe1Retorno),
                typeof(BancoSafraCob400TrailerRetorno));
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line that matches none of them
        /// throws and stops the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type1;
            if (ValidaHeadersTrailers(recordString, out type1)) return type1;

            Type type2;
            if (ValidaDetalhes(recordString, out type2)) return type2;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }


        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe1(recordString))
            {
                type2 = typeof(BancoSafraCob400Detalhe1Retorno);
                return true;
            }

            type2 = null;
            return false;
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Detail lines are recognised only by the prefixes "101" or "102".
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoSafraCob400Header);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoSafraCob400TrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
           // A trailer starts with "9" followed by the return file type number, and has "422" at
           // positions 4 to 6.
           return recordString.StartsWith(string.Format("{0}{1}","9", EnumTipoDeArquivo.Retorno.To<int>())) &&
                  recordString.Substring(4, 3).Equals("422");
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
           // A header starts with "0" followed by the return file type number, and has "422" at
           // positions 76 to 78.
           return recordString.StartsWith(string.Format("{0}{1}", "0", EnumTipoDeArquivo.Retorno.To<int>())) && recordString.Substring(76, 3).Equals("422");
        }


        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }
    }
}
