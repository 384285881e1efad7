/*
 * Builds a CNAB400 remittance for bank 213. CrieListaDeRegistros assembles a header, then for each
 * billing document a Detalhe1 record followed by an optional Detalhe5 e-mail record, then a
 * trailer; this list and the MultiRecordEngine created here are what the overrides hand to the
 * BaseGerarArquivoRemessaCobranca base. Records are numbered by one counter that each builder
 * increments as it creates its record, so creation order must match list order. Detalhe1 is first
 * filled from the account and document, then a chain of Preencher methods overwrites fields in a
 * fixed order where later steps win.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400
{
    public class RemessaBancoArbiCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Remittance action code that gates e-mail records and fines, and is also sent as the
        /// header's TipoDeServico.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";
        private const string CodigoCarteira6 = "6";
        /// <summary>
        /// Shared record counter; each builder that sets SequencialArquivo increments it once, so
        /// the header gets 1 and the trailer the total record count.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        
        public RemessaBancoArbiCob400()
        {
            LayoutBancario = new BancoArbiCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoArbiCob400Header), typeof(BancoArbiCob400Detalhe1), typeof(BancoArbiCob400Detalhe2), typeof(BancoArbiCob400Detalhe5), typeof(BancoArbiCob400Trailer));

        /// <summary>
        /// Header first, so it takes sequence 1, then the per-document records, then the trailer.
        /// With two documents where only the first gets an e-mail record: header 1, detail 2,
        /// e-mail 3, detail 4, trailer 5.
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
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detalhe1 is built before Detalhe5 for the same document, so their sequence numbers
            // follow list order; a null Detalhe5 returns before taking a number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe5 = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5 != null) listaDeRegistros.Add(registroDetalhe5);
            }
        }

        /// <summary>
        /// Returns null unless the remittance action is "01", the bank is to e-mail the boleto and
        /// the payer has an e-mail address, checked in that order.
        /// </summary>
        private BancoArbiCob400Detalhe5 ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo) 
                return null;

            if (!documento.BancoEnviaBoletoPorEmail) 
                return null;
            
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;
            
            var detalhe5 = new BancoArbiCob400Detalhe5
            {
                EmailDoPagador = documento.Sacado.EnderecoDeEmail,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return detalhe5;
        }
        
        private BancoArbiCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // IdentificacaoEmpresaNoBanco joins the account number up to its first hyphen with the
            // check digit, so "12345-6" with digit "6" gives "123456". DataLimiteDesconto is the
            // due date only when ValorDesconto is positive, otherwise empty. DataMora (due date
            // plus AplicarJurosAposDiaDoVencimento days, as ddMMyy) and ValorJurosDia are defaults
            // that the Preencher calls below can replace.
            var registroDetalhe1 = new BancoArbiCob400Detalhe1
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                IdentificacaoEmpresaNoBanco = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                Aceite = documento.Aceito,
                Carteira = ObterTipoDeCarteira(),
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols(),
                Estado = documento.Sacado.Uf.NoAccents().NoSimbols(),
                DataLimiteDesconto = (documento.ValorDesconto > decimal.Zero) ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                DataMora = documento.DataVencimento.AddDays(documento.AplicarJurosAposDiaDoVencimento).ToString("ddMMyy"),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                QuantidadeMoeda = documento.QuantidadeMoeda,
                ValorAbatimento = documento.ValorAbatimento,

            };
            //trata o nosso número, só enviando para os casos sem boleto
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || (AcaoRemessaEntradaTitulo != ContaCorrenteCobranca.AcaoRemessa && registroDetalhe1.Carteira == "6"))
            {
                // Reached when the bank neither prints the boleto nor generates the nosso numero,
                // or when any action other than "01" is sent on a wallet whose Tipo is "6"; in
                // that second case the number is sent even if the bank generates it.
                registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
            }
            
            // Instruction codes are copied only when set, so an empty code leaves the record's own
            // value, and PreencherProtestoPadrao may still fill Instrucao1 afterwards.
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            }
            
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao2))
            {
                registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            }
            // Call order matters: later steps overwrite fields written earlier, and
            // DiasProtestoDevolucao from PreencherInstrucaoProtestoBaixaNegativacao and
            // SacadorAvalista from PreencherSacadorAvalistaSeNecessario get the last word.
            PreencherProtestoPadrao(registroDetalhe1, documento);
            
            PreencherJuros(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherDescontos2E3Avancado(registroDetalhe1, documento);

            PreencherInstrucaoProtestoBaixaNegativacao(documento, registroDetalhe1);
            PreencherSacadorAvalistaSeNecessario(documento, registroDetalhe1);
            return registroDetalhe1;
        }

        private string ObterTipoDeCarteira()
        {
            return ContaCorrenteCobranca.Carteira.Tipo;
        }

        /// <summary>
        /// Runs only for action "01". Uses the first Multa message aimed at Remessa or
        /// BoletoERemessa and returns when its Valor is zero. When CodigoInstrucao equals the
        /// numeric value of TipoMultaEnum.Percentual as text, the rate is the message's Percentual,
        /// otherwise its Valor; the code and DiasAplicar are copied as they are.
        /// </summary>
        private void PreencherMulta(BancoArbiCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return;

            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count() == decimal.Zero) return;
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            if (multa == null || multa.Valor == decimal.Zero) return;
            var taxaMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                ? multa.Percentual
                : multa.Valor;
            registroDetalhe1.ValorTaxaMulta = taxaMulta;
            registroDetalhe1.CodigoMulta = multa.CodigoInstrucao;
            registroDetalhe1.DiasParaAplicaMulta = multa.DiasAplicar.ToString();
        }

        /// <summary>
        /// Runs after PreencherDescontos2E3Avancado, so a non-empty avalist name replaces any
        /// discount data stored in SacadorAvalista; the name is written without accents and in
        /// upper case.
        /// </summary>
        private void PreencherSacadorAvalistaSeNecessario(DocumentoCobranca documento, BancoArbiCob400Detalhe1 registroDetalhe1)
        {
            if (!string.IsNullOrEmpty(documento.SacadorAvalista?.Nome))
            {
                registroDetalhe1.SacadorAvalista = documento.SacadorAvalista.Nome.RemoverAcentos().EmMaisculo();
            }
        }

        /// <summary>
        /// Without a protest message aimed at the remittance, Instrucao1 becomes "10" unless the
        /// document already has CodigoInstrucao1. With one, the days come from its DiasAplicar, and
        /// Instrucao1 is set to "09" only when the document's Instrucao1, a different property from
        /// CodigoInstrucao1, is empty.
        /// </summary>
        private void PreencherProtestoPadrao(BancoArbiCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (protesto == null)
            {
                if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
                {
                    return;
                }

                const string instrucao = "10";
                registroDetalhe1.Instrucao1 = instrucao;
                return;
            }

            if (!string.IsNullOrEmpty(documento.Instrucao1))
            {
                registroDetalhe1.DiasProtestoDevolucao = protesto.DiasAplicar.ToString();
                return;
            }
            
            const string ocorrencia = "09";
            registroDetalhe1.Instrucao1 = ocorrencia;
            registroDetalhe1.DiasProtestoDevolucao = protesto.DiasAplicar.ToString();

        }

        /// <summary>
        /// Three separate checks all write DiasProtestoDevolucao, so the last one that matches
        /// wins: codes "09"/"10" with DiasProtesto when MensagemDeProtesto is false, then "02"/"03"
        /// with DiasParaBaixaDevolucao, then "66" with DiasProtesto. Null codes become "" and match
        /// nothing. For example, CodigoInstrucao1 "02" with 30 devolution days and CodigoInstrucao2
        /// "66" with 5 protest days ends with "5".
        /// </summary>
        private static void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento, BancoArbiCob400Detalhe1 registroDetalhe1)
        {
            var instrucaoProtesto = new List<string> { "09", "10" };
            if (!documento.MensagemDeProtesto && documento.DiasProtesto > decimal.Zero && (instrucaoProtesto.Contains(documento.CodigoInstrucao1 ?? "") || instrucaoProtesto.Contains(documento.CodigoInstrucao2 ?? "")))
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();

            var instrucoesDevolucao = new List<string> { "02", "03" };
            if (documento.DiasParaBaixaDevolucao > decimal.Zero && (instrucoesDevolucao.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            var instrucoesNegativacao = new List<string> { "66" };
            if (documento.DiasProtesto > decimal.Zero && (instrucoesNegativacao.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            else if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar && documento.DiasProtesto > decimal.Zero)
            {

                // Negativar with protest days but no "66" code writes "66" into the first empty
                // instruction slot of the DocumentoCobranca itself, not the record, whose
                // instruction fields were copied earlier; when both slots are filled, nothing
                // changes.
                if (string.IsNullOrEmpty(documento.CodigoInstrucao1))
                {
                    documento.CodigoInstrucao1 = "66";
                    registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
                }
                else if (string.IsNullOrEmpty(documento.CodigoInstrucao2))
                {
                    documento.CodigoInstrucao2 = "66";
                    registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
                }
            }
        }

        /// <summary>
        /// Formats "Tipo Endereco, Numero - Complemento" without accents and trims the ends, so
        /// Tipo "Rua", Endereco "A", Numero "10" and no complement give "Rua A, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var endenrecoCompleto =
                $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}, {documento.Sacado.NumeroDoEndereco?.NoAccents()} - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}".Trim();
            endenrecoCompleto = endenrecoCompleto.TrimStart();
            return endenrecoCompleto;
        }

        /// <summary>
        /// Takes the first Juros message aimed at the remittance and replaces the DataMora and
        /// ValorJurosDia defaults with its date and value; with no such message the defaults stay.
        /// </summary>
        private void PreencherJuros(BancoArbiCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null) return;
            registroDetalhe1.DataMora = juros.Data.ToString("ddMMyy");
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        /// <summary>
        /// Discount messages with Codigo above 1 are ordered by Codigo, and the first two are
        /// packed into SacadorAvalista as two spaces followed, for each, by a ddMMyy date and the
        /// value as 13 zero-padded digits with separators removed. A value of 1234.50 formats as
        /// "1,234.50" or "1.234,50" depending on culture and becomes "0000000123450"; one discount
        /// gives 21 characters, two give 40.
        /// </summary>
        private void PreencherDescontos2E3Avancado(BancoArbiCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count() == decimal.Zero) return;
            var descontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > decimal.One).OrderBy(x => x.Codigo).ToList();
            if (!descontos.Any()) return;
            var desconto2 = descontos.FirstOrDefault();
            var nDado = " ".PadLeft(2);
            if (desconto2?.Codigo > decimal.Zero)
            {
                nDado += desconto2.Data.ToString("ddMMyy");
                nDado += $"{desconto2.Valor:N2}".Replace(",", "").Replace(".", "").PadLeft(13, '0');
                registroDetalhe1.SacadorAvalista = nDado;
            }
            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (!(desconto3?.Codigo > decimal.Zero)) return;
            nDado += desconto3.Data.ToString("ddMMyy");
            nDado += $"{desconto3.Valor:N2}".Replace(",", "").Replace(".", "").PadLeft(13, '0');
            registroDetalhe1.SacadorAvalista = nDado;
            registroDetalhe1.DataMora = nDado.Substring(34, 6);
        }
        
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }
        private BancoArbiCob400Trailer ObterTrailer()
        {
            var trailler = new BancoArbiCob400Trailer { SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>() };
            return trailler;
        }
        /// <summary>
        /// The header always sends "01" as TipoDeServico, whatever the account's AcaoRemessa, and
        /// identifies the company by CodigoConvenio instead of the account number used in detail
        /// records; DataGeracao is the local date at generation.
        /// </summary>
        private BancoArbiCob400Header ObterRegistroHeaderArquivo() => new BancoArbiCob400Header
        {
            Banco = "213",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = AcaoRemessaEntradaTitulo,
            IdentificacaoEmpresaNoBanco = ContaCorrenteCobranca.CodigoConvenio,
            DataGeracao = DateTime.Today,
            NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
            NomeDoBanco = "Banco Arbi S.A.",
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };
        /// <summary>
        /// Increments through the property and returns the new value, so the first call gives 1;
        /// the counter belongs to the instance and is not reset here.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => SequencialRegistroArquivo += 1;
        
        
        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other type to "0"; the payer field then converts
        /// this string with To&lt;int&gt;().
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
