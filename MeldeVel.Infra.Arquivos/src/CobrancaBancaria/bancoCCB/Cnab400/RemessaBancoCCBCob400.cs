/*
 * Builds a CNAB 400 remittance file for CCB bank billing from the documents held in
 * ContaCorrenteCobranca. CrieEngineDeGeracaoDoArquivo declares the four FileHelpers record types.
 * CrieListaDeRegistros supplies records in file order: one header, a Detalhe1 and a Detalhe2 per
 * document, then one trailer. Every record takes its sequence number from the shared
 * SequencialRegistroArquivo counter, so records must be built in exactly that order for the
 * numbers to run 1, 2, 3 with no gaps. Fine, protest and extra discount data come from each
 * document's messages whose destination is Remessa or BoletoERemessa.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB.Cnab400
{
    public class RemessaBancoCCBCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        
        /// <summary>
        /// Holds the last sequence number handed out. It starts at 0 on a new instance, so the
        /// header gets 1. With three documents the details take 2 through 7 and the trailer takes
        /// 8.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoCCBCob400()
        {
            LayoutBancario = new BancoCCBCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoCCBCob400Header),
                typeof(BancoCCBCob400Detalhe1),
                typeof(BancoCCBCob400Detalhe2),
                typeof(BancoCCBCob400Trailer)
                );
        }

        /// <summary>
        /// The order of these three calls fixes both the line order in the file and the sequence
        /// numbers, because each builder increments the shared counter as it runs.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document yields exactly two records, Detalhe1 then Detalhe2, so a document's
            // pair holds consecutive sequence numbers. An empty document list gives a file with
            // only the header and the trailer.
            foreach(var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroHeader = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroHeader);

                var registroHeader2 = ObterRegistroDetalhe2(documento);
                listaDeRegistros.Add(registroHeader2);
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroHeader2 = ObterTrailer();
            listaDeRegistros.Add(registroHeader2);
        }
        

        private BancoCCBCob400Header ObterRegistroHeaderArquivo()
        {
            // CodigoDaAgencia keeps the first three characters of the agency number, and Substring
            // throws if the number is shorter than that. SequencialArquivo consumes the first
            // counter value, which is 1 on a fresh instance.
            var registroDetalhe1 = new BancoCCBCob400Header
            {
                TipoDeServico = "02",
                CodigoDaEmpresa = ObterIdentificacaoDaEmpresaNoBanco(),
                CodigoDaAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Substring(0, 3),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                DataGeracao = DateTime.Now.Date,
                Densidade = "01600",
                LiteralDensidade = "BPI",
                TipoDeLayout = "CARNE",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            return registroDetalhe1;
        }

        private BancoCCBCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // DataLimiteDesconto1 is the due date written as ddMMyy only when ValorDesconto is
            // above zero, and null otherwise. NumeroSequencial is the last initializer, so it is
            // drawn after all the other values are computed.
            var detalhe1 = new BancoCCBCob400Detalhe1
            {
                TipoDeInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoEmpresa = ObterIdentificacaoDaEmpresaNoBanco(),
                NossoNumero = ObterNossoNumero(documento),
                NumeroParcela = documento.NumeroDaParcelaDoCarne.ToString(),
                Carteira = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                Vencimento = documento.DataVencimento,
                ValorTitulo = documento.ValorDocumento,
                BancoCobrador = documento.NumeroBanco,
                Especie = documento.TipoDocumento,
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                ValorJurosDia = documento.JurosPorDia,
                DataLimiteDesconto1 = documento.ValorDesconto > Zero? documento.DataVencimento.ToString("ddMMyy") : null,
                ValorDesconto = documento.ValorDesconto,
                ValorAbatimento = documento.ValorAbatimento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                EnderecoDoPagador = documento.Sacado.Endereco,
                BloquearPagamento = "N",
                BairroDoPagador = documento.Sacado.BairroDoFavorecido,
                Cep = documento.Sacado.Cep,
                Estado = documento.Sacado.Uf,
                DataLimiteBoleto = documento.DataVencimento,
                NumeroSequencial = ObterSequencialRegistroNoArquivo(),
            };

            // Fine and protest fields are filled after the initializer and keep their defaults
            // when the document has no matching message.
            PreencherMulta(detalhe1, documento);
            PreencherProtesto(detalhe1, documento);

            return detalhe1;
        }

        private BancoCCBCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // PagamentoParcial is "S" whenever the installment number is above zero and "N" for
            // zero or less. The same number is also sent as QuantidadeDeParcelas.
            var registroDetalhe2 = new BancoCCBCob400Detalhe2
            {
                TipoDeInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoDaEmpresa = ObterIdentificacaoDaEmpresaNoBanco(),
                NossoNumero = ObterNossoNumero(documento),
                PagamentoParcial = documento.NumeroDaParcelaDoCarne > Zero ? "S" : "N",
                QuantidadeDeParcelas = documento.NumeroDaParcelaDoCarne,
                NumeroSequencial = ObterSequencialRegistroNoArquivo(),
            };

            // Order matters here. The discount step may write the packed discount string into
            // NomeSacadorAvalista, and PreencherSacadorAvalista then overwrites that field
            // whenever the guarantor has a CPF/CNPJ.
            PreencherDescontos2E3Avancado(registroDetalhe2, documento);
            PreencherSacadorAvalista(registroDetalhe2, documento);

            return registroDetalhe2;
        }
        
        private BancoCCBCob400Trailer ObterTrailer()
        {
            // Built last, so its sequence equals the total record count, e.g. header + 2 × 3
            // documents + trailer = 8.
            var registroDetalhe2 = new BancoCCBCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };

            return registroDetalhe2;
        }

        /// <summary>
        /// Shared by company, payer and guarantor: CNPJ maps to "02", CPF to "01", and any other
        /// value to "00".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "02";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "01";

                default:
                    return "00";
            }
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments and stores before returning, so each call returns one more than the
            // previous call.
            var registro = SequencialRegistroArquivo + 1; ;
            SequencialRegistroArquivo = registro;
            return registro;
        }

        /// <summary>
        /// Joins a leading "0", the account number and the account check digit with symbols
        /// removed. For example, account "12345" with digit "6" gives "0123456". A null digit adds
        /// nothing, because interpolation renders null as empty.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco() {
            const int zeroCarencia = 0;
            var numeroDaConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta;
            var digitoVerificadorDaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
            var identificacao = $"{zeroCarencia}{numeroDaConta}{digitoVerificadorDaConta}";
            return identificacao;
        }

        /// <summary>
        /// Joins "0", the document's nosso número without symbols, and the check digit of the
        /// document's ContaCorrenteSacado. For example, "98765" with digit "3" gives "0987653".
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            const string carenciaZero = "0";
            var nossoNumero = documento.NossoNumero.NoSimbols();
            var digitoVerificadorDaConta = documento.ContaCorrenteSacado.DigitoVerificadorDaConta;

            return carenciaZero + nossoNumero + digitoVerificadorDaConta;
        }
        
        private void PreencherMulta(BancoCCBCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            const string TipoDePercentual = "2";
            const string SemProtesto = "3";

            var destinosDeMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // Only the first Multa message aimed at Remessa or BoletoERemessa is used; any later
            // ones are ignored.
            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa &&
                                                                        destinosDeMensagens.Contains(x.DestinoEnum));

            if (mensagemMulta == null)
                return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            registroDetalhe1.DataAplicacao = mensagemMulta.Data;
            // A positive percentage sends type "2", otherwise "3". PercentualMulta and
            // DataAplicacao are copied either way.
            registroDetalhe1.TipoMulta = mensagemMulta.Percentual > Zero ? TipoDePercentual : SemProtesto;
        }

        private void PreencherSacadorAvalista(BancoCCBCob400Detalhe2 registroDetalhe2, DocumentoCobranca documento)
        {
            // Nothing is written when the guarantor is missing or has an empty CPF/CNPJ, so any
            // discount text left by the previous step stays in place.
            if(string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf)) return;

            registroDetalhe2.NomeSacadorAvalista = documento.SacadorAvalista?.Nome?.NoSimbols();
            // The two-digit code is turned into a number, so CNPJ "02" becomes 2. A null
            // TipoDeInscricao falls back to 0 and so to code "00".
            registroDetalhe2.TipoInscricaoAvalista = ObterTipoDeInscricao((EnumTipoDeInscricaoGenerico)(documento.SacadorAvalista?.TipoDeInscricao ?? 0)).To<int>();
            // Removes symbols, trims, and left-pads with zeros to 15 characters, so
            // "12345678000190" becomes "012345678000190". A value that is blank after cleaning
            // becomes fifteen zeros.
            registroDetalhe2.NumeroInscricaoSacador = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
        }

        private void PreencherProtesto(BancoCCBCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosDeMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto &&
                                                                       destinosDeMensagens.Contains(x.DestinoEnum));

            if(protesto == null) return;

            // Formats protest days with at least two digits, so 5 becomes "05".
            registroDetalhe1.Prazo = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherDescontos2E3Avancado(BancoCCBCob400Detalhe2 registroDetalhe2, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Desconto,
            };

            var destinosDeMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // If no discount message is aimed at Remessa or BoletoERemessa, Detalhe2 is left
            // untouched.
            var mensagensDesconto = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) &&
                                                                    destinosDeMensagens.Contains(x.DestinoEnum)).ToList();

            if(mensagensDesconto.Count == Zero)
                return;

            // Ordering by Codigo makes the lowest code above 1 the second discount and the next
            // one the third.
            var mensagensDesconto2E3 = mensagensDesconto
                                            .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1) //Acima de 1  pois no CCB o desconto 1 é informado de outra forma
                                            .OrderBy(x => x.Codigo)
                                            .ToList();

            if(!mensagensDesconto2E3.Any())
                return;

            var mensagem2 = mensagensDesconto2E3.FirstOrDefault();
            // Starts as two spaces. Each discount then appends six date characters and thirteen
            // value digits, so the string has 21 characters after one discount and 40 after two.
            var descontos2e3 = " ".PadLeft(2);

            if (mensagem2?.Codigo > Zero)
            {
                descontos2e3 += mensagem2.Data.ToString("ddMMyy");

                // N2 formatting followed by removing both separators gives the value in cents
                // under either culture, e.g. 1234.5 → "1,234.50" or "1.234,50" → "123450" →
                // "0000000123450". Values longer than 13 digits are not cut.
                descontos2e3 += mensagem2.Valor.ToString("N2")
                                                 .Replace(",", "")
                                                 .Replace(".", "")
                                                 .PadLeft(13, '0');

                // With only one discount, this 21-character string is the final value. The method
                // then returns below without setting DataLimiteDesconto2 or DataLimiteDesconto3.
                registroDetalhe2.NomeSacadorAvalista = descontos2e3;
            }

            var mensagem3 = mensagensDesconto2E3.Skip(1).FirstOrDefault();

            if (!(mensagem3?.Codigo > Zero))
                return;

            descontos2e3 += mensagem3.Data.ToString("ddMMyy");

            descontos2e3 += mensagem3.Valor.ToString("N2")
                                           .Replace(",", "")
                                           .Replace(".", "")
                                           .PadLeft(13, '0');

            registroDetalhe2.NomeSacadorAvalista = descontos2e3;

            // In the 40-character string, index 2 starts the second discount's date. Length − 19 =
            // 21 starts the third discount's date, which follows 2 spaces + 6 date + 13 value
            // characters.
            registroDetalhe2.DataLimiteDesconto2 = descontos2e3.Substring(2, 6);
            registroDetalhe2.DataLimiteDesconto3 = descontos2e3.Substring(descontos2e3.Length - 19, 6);
        }
    }
}
