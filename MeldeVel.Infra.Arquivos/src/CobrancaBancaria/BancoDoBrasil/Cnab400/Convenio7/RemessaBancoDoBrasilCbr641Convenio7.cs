/*
 * Builds a CNAB 400 billing remittance file for Banco do Brasil from the collection account and
 * its documents, using FileHelpers' MultiRecordEngine. CrieListaDeRegistros puts the records in
 * file order: one header, then for each document a detail record followed by optional fine, e-mail
 * and discount records, then one trailer. Every record gets its sequence number from one counter
 * on the instance at the moment it is built. Because of that, records must be created in the same
 * order they are added to the list, so the numbers rise by one down the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio7
{
    public class RemessaBancoDoBrasilCbr641Convenio7 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Command value for a new title. It is compared with ContaCorrenteCobranca.AcaoRemessa,
        /// which is copied into each detail's Comando.
        /// </summary>
        private const string AcaoRemessaInclusao = "01";
        /// <summary>
        /// Command value for a write-off request. It triggers PreencherBaixaDevolucao and the final
        /// instruction override in ObterRegistroDetalhe1.
        /// </summary>
        private const string AcaoRemessaPedidoDeBaixa = "02";
        /// <summary>
        /// Last sequence number handed out. It starts at 0 and is only advanced by
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Picks the layout object the base class uses for this agreement variant.
        /// </summary>
        public RemessaBancoDoBrasilCbr641Convenio7()
        {
            LayoutBancario = new BancoDoBrasilCbr641Convenio7Layout();
        }

        /// <summary>
        /// The engine gets every record type that CrieListaDeRegistros can add, so any new record
        /// type must be registered here as well.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var recordLayout = new MultiRecordEngine(typeof(BancoDoBrasilCbr641Header),
                                                     typeof(BancoDoBrasilCbr641Detalhe7),
            										 typeof(BancoDoBrasilCbr641Detalhe5Email),
                                                     typeof(BancoDoBrasilCbr641Detalhe5Multa),
                                                     typeof(BancoDoBrasilCbr641Detalhe5Descontos),
                                                     typeof(BancoDoBrasilCbr641Trailer));
    		
            return recordLayout;
        }

        /// <summary>
        /// The order header, details, trailer matters: the header takes sequence 1 and the trailer
        /// takes the last number.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// The Obter methods advance the sequence counter only when they return a record, so
        /// skipped optional records leave no gaps. For example, two documents where only the first
        /// has a fine get the numbers 2 and 3, then 4.
        /// </summary>
        void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2OpcionalMulta = ObterRegistroDetalhe2OpcionalMulta(documento);
                if (registroDetalhe2OpcionalMulta != null)
                {
                    listaDeRegistros.Add(registroDetalhe2OpcionalMulta);
                }
                var registroDetalhe5OpcionalEmail = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5OpcionalEmail != null)
                {
                    listaDeRegistros.Add(registroDetalhe5OpcionalEmail);
                }
                var registroDetalhe5OpcionalDescontos = ObterRegistroDetalhe5OpcionalDesconto(documento);
                if (registroDetalhe5OpcionalDescontos != null)
                    listaDeRegistros.Add(registroDetalhe5OpcionalDescontos);
            }
        }

        /// <summary>
        /// Returns null when the bank is not asked to send the boleto by e-mail or the payer has no
        /// address. The sequence is taken only after both checks pass.
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Email ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
        	if (!documento.BancoEnviaBoletoPorEmail)
                return null;

        	if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
        		return null;

        	var registroDetalhe5OpcionalEmail = new BancoDoBrasilCbr641Detalhe5Email
        	                                    {
        	                                    	EmailPagador = documento.Sacado.EnderecoDeEmail,
        	                                    	SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        	                                    };
        	return registroDetalhe5OpcionalEmail;
        }

        /// <summary>
        /// Keeps only fine messages aimed at the remittance. Without such messages, the record is
        /// built only when DiasParaBaixaDevolucao is positive and then carries just that value,
        /// formatted to three digits (5 becomes "005").
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Multa ObterRegistroDetalhe2OpcionalMulta(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> {TipoMensagemEnum.Multa};
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var registroDetalheMulta = new BancoDoBrasilCbr641Detalhe5Multa();
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (documento.DiasParaBaixaDevolucao> 0|| mensagens.Count > 0)
            {
                if (documento.DiasParaBaixaDevolucao > 0)
                    registroDetalheMulta.DiasParaRecebimento = documento.DiasParaBaixaDevolucao.ToString("000");
            }
            // Here no fine message exists, so the record is worth sending only for the days value
            // set above.
            if (mensagens.Count() == 0)
            {
                if (documento.DiasParaBaixaDevolucao <= 0)
                    return null;
                registroDetalheMulta.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
                return registroDetalheMulta;
            }

            // Takes the first filtered message. A zero Valor drops the whole record, including any
            // days value already set.
            var mensagemMulta = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            if (mensagemMulta == null || mensagemMulta.Valor == 0)
                return null;
            
            // A CodigoInstrucao equal to the fixed-value fine code, written as its integer text,
            // sends Valor. Any other code sends Percentual.
            decimal multa = mensagemMulta.CodigoInstrucao == TipoMultaEnum.ValorFixo.To<int>().ToString() ?
                                                             mensagemMulta.Valor :
                                                             mensagemMulta.Percentual;
            
            registroDetalheMulta.CodigoDaMulta = mensagemMulta.CodigoInstrucao;
            registroDetalheMulta.DataInicioMulta = mensagemMulta.Data;
            registroDetalheMulta.ValorDaMulta = multa;
            registroDetalheMulta.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            return registroDetalheMulta;
        }

        /// <summary>
        /// Skip(1) leaves the first qualifying discount to PreencherDesconto1 on the detail record.
        /// The next two become the second and third discounts here, and any further ones are not
        /// written.
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Descontos ObterRegistroDetalhe5OpcionalDesconto(DocumentoCobranca documento)
        {
            
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            
            if (!mensagens.Any())
                return null;

            var registroDetalhe5Descontos = new BancoDoBrasilCbr641Detalhe5Descontos
                                            {
                                                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                                            };

            
            var primeiraMensagemDesconto = mensagens.FirstOrDefault();
            if (primeiraMensagemDesconto != null)
            {
                // The date is written as day, month and two-digit year with no separators.
                var dataDesconto = primeiraMensagemDesconto.Data.ToString("ddMMyy");
                registroDetalhe5Descontos.DataLimiteSegundoDesconto = dataDesconto;
                registroDetalhe5Descontos.ValorSegundoDesconto += primeiraMensagemDesconto.Valor;
            }
            // Only present when at least three qualifying discount messages exist.
            var segundaMensagemDesconto = mensagens.Skip(1).FirstOrDefault();
            if (segundaMensagemDesconto != null)
            {
                var dataDesconto = segundaMensagemDesconto.Data.ToString("ddMMyy");
                registroDetalhe5Descontos.DataLimiteTerceiroDesconto = dataDesconto;
                registroDetalhe5Descontos.ValorTerceiroDesconto = segundaMensagemDesconto.Valor;
            }
            
            return registroDetalhe5Descontos;
        }

        /// <summary>
        /// Fills the main detail record from the account and the document, then runs the fill steps
        /// in a fixed order. Negativation runs after interest, so it can replace an Instrucao1 set
        /// there. The write-off override runs last.
        /// </summary>
        BancoDoBrasilCbr641Detalhe7 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {

            var registroDetalhe1 = new BancoDoBrasilCbr641Detalhe7
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
				Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Aceite = documento.Aceito,
                Carteira = documento.Carteira,
                TipoCarteira = ObterTipoDeCarteira(documento),
                Instrucao1 = documento.CodigoInstrucao1 ?? "",
                Instrucao2 = documento.CodigoInstrucao2 ?? "",
                SeuNumero = documento.NumeroControle,
                NossoNumero = documento.NossoNumero.NoSimbols(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoDoSacado(documento).ToUpper(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                Estado = documento.Sacado.Uf.NoAccents().NoSimbols().ToUpper(),
                DiasProtestoDevolucao = documento.DiasProtesto.ToString(),
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroConvenio = ContaCorrenteCobranca.CodigoConvenio,
                ValorAbatimento = documento.ValorAbatimento,
                AgenciaCobradora = documento.AgenciaCedente != null ? documento.AgenciaCedente.Split('-')[0] : null,
                Comando = ContaCorrenteCobranca.AcaoRemessa,
                VariacaoCarteira = ContaCorrenteCobranca.OutrasInformacoes1 ?? "0"
            };

            // For new titles where the bank generates the number or emits the boleto, the client's
            // number is replaced by "00".
            if ((documento.BancoGeraNossoNumero || documento.BancoEmiteBoleto) && ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaInclusao)
                registroDetalhe1.NossoNumero = 0.ToString("00");

            PreencherDesconto1(registroDetalhe1, documento);
            
            PreencherJuros(registroDetalhe1, documento);
            
            PreencherSacadorAvalista(registroDetalhe1, documento);

            PreencherBaixaDevolucao(registroDetalhe1, documento);

            PreencherNegativacao(registroDetalhe1, documento);

            // For a write-off request the instructions set by the fill steps are replaced:
            // Instrucao1 is cleared and Instrucao2 becomes "44".
            if (registroDetalhe1.Comando != AcaoRemessaPedidoDeBaixa)
                return registroDetalhe1;

            registroDetalhe1.Instrucao1 = string.Empty;
            registroDetalhe1.Instrucao2 = "44";
            return registroDetalhe1;
        }

        /// <summary>
        /// Uses the first discount message aimed at the remittance;
        /// ObterRegistroDetalhe5OpcionalDesconto handles the rest.
        /// </summary>
        private void PreencherDesconto1(BancoDoBrasilCbr641Detalhe7 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var primeiroDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (primeiroDesconto == null)
                return;

            // For the per-calendar-day discount code, the date field is filled with six '7'
            // characters instead of a date.
            if (primeiroDesconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DataLimiteDesconto = string.Empty.PadLeft(6, '7');
                registroDetalhe1.ValorDesconto = primeiroDesconto.Valor;
            }
            else
            {
                var dataDesconto = primeiroDesconto.Data.ToString("ddMMyy");
                registroDetalhe1.DataLimiteDesconto = dataDesconto;
                registroDetalhe1.ValorDesconto = primeiroDesconto.Valor;
            }
        }

        /// <summary>
        /// Only new titles marked Negativar are changed. Instrucao1 becomes "88" and the protest
        /// days are padded to two digits (7 becomes "07").
        /// </summary>
        private void PreencherNegativacao(BancoDoBrasilCbr641Detalhe7 registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar || registroDetalhe1.Comando != AcaoRemessaInclusao)
                return;

            registroDetalhe1.Instrucao1 = "88";
            registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString("00");
        }

        /// <summary>
        /// Acts only on write-off requests that have a write-off code. It sets Instrucao2 only when
        /// the document gave no second instruction: code 1 gives "44" and any other code gives
        /// "42".
        /// </summary>
        private void PreencherBaixaDevolucao(BancoDoBrasilCbr641Detalhe7 registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.CodigoBaixaDevolucao == CodigoDeBaixaNoRetornoEnum.NaoInformado.To<int>() 
                || registroDetalhe1.Comando != AcaoRemessaPedidoDeBaixa)
                return;

            if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2))
                registroDetalhe1.Instrucao2 = documento.CodigoBaixaDevolucao == 1 ? "44" : "42";
        }

        /// <summary>
        /// Joins type, street, number and complement without checking for empty parts. Type "T",
        /// street "S", number "N" and an empty complement give "T S, N -" after Trim drops the
        /// trailing space.
        /// </summary>
        private static string ObterEnderecoDoSacado(DocumentoCobranca documento)
        {
            return (documento.Sacado.TipoDeEndereco.NoAccents() + 
                   " " + documento.Sacado.Endereco.NoAccents() + ", " +
                   documento.Sacado.NumeroDoEndereco.NoAccents() + " - " +
                   documento.Sacado.ComplementoDoEndereco.NoAccents()).Trim();
        }

        /// <summary>
        /// The daily interest value is always copied when a qualifying interest message exists. The
        /// instruction fields change only for command "61".
        /// </summary>
        private void PreencherJuros(BancoDoBrasilCbr641Detalhe7 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            
            if (mensagemJuros == null)
                return;
            
            if (registroDetalhe1.Comando == "61")
            {
                // "62" goes in the first free slot: Instrucao1 when it is empty or holds "61",
                // otherwise Instrucao2 when that is empty. If both are taken, neither changes.
                if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1) || registroDetalhe1.Instrucao1 == "61")
                {
                    registroDetalhe1.Instrucao1 = "62";
                }
                else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2))
                {
                    registroDetalhe1.Instrucao2 = "62";
                }

            }
            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        /// <summary>
        /// A code is returned only for the Descontado or Vinculado modality on wallet 11 or 17.
        /// Normal, other wallets and other modalities give an empty string.
        /// </summary>
        string ObterTipoDeCarteira(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.ModalidadeDeCobranca == ModalidadeDeBoletoEnum.Normal)
                return string.Empty;

            var listaDeCarteiras = new List<string> { "11", "17"};

            if (!listaDeCarteiras.Contains(documento.Carteira))
                return string.Empty;

            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Descontado:
                    return "04DSC";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "02VIN";
            }

            return string.Empty;
        }

        /// <summary>
        /// A guarantor is written only when it has a name, and the indicator is set to "A" in every
        /// branch. Without a registration type the name is used as is, with no padding or cutting.
        /// </summary>
        void PreencherSacadorAvalista(BancoDoBrasilCbr641Detalhe7 registroDetalhe7, DocumentoCobranca documento)
        {
            if (string.IsNullOrEmpty(documento.SacadorAvalista.Nome))
                return;

            if(documento.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.NaoInformado)
            {
                registroDetalhe7.SacadorAvalistaEComplemento = documento.SacadorAvalista.Nome.NoAccents().ToUpper();
                registroDetalhe7.IndicaMensagemOuSacadorAvalista = "A";
                return;
            }

            if (documento.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
            {
                registroDetalhe7.IndicaMensagemOuSacadorAvalista = "A";
                // The name is padded or cut to exactly 25 characters. With " CPF" and an 11-digit
                // CPF the field totals 40 characters.
                var nomeMaxLength = documento.SacadorAvalista.Nome.PadRight(25, ' ').Substring(0,25);
                var nomeSacadorComplemento = nomeMaxLength + " CPF" + documento.SacadorAvalista.CnpjCpf.NoSimbols();
                registroDetalhe7.SacadorAvalistaEComplemento = nomeSacadorComplemento.NoAccents().ToUpper();
                return;
            }
            registroDetalhe7.IndicaMensagemOuSacadorAvalista = "A";
            // Any type other than Cpf and NaoInformado gets the CNPJ form. A 21-character name, "
            // CNPJ" and 14 digits also total 40 characters.
            var nomeMaxLength1 = documento.SacadorAvalista.Nome.PadRight(21, ' ').Substring(0, 21);
            var nomeSacadorComplemento1 = nomeMaxLength1 + " CNPJ" + documento.SacadorAvalista.CnpjCpf.NoSimbols();
            registroDetalhe7.SacadorAvalistaEComplemento = nomeSacadorComplemento1.NoAccents().ToUpper();
        }

        void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Built after all details, so its sequence number equals the total count of records in the
        /// file.
        /// </summary>
        BancoDoBrasilCbr641Trailer ObterTrailer()
        {
            var registroTrailer = new BancoDoBrasilCbr641Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return registroTrailer;
        }

        /// <summary>
        /// Built first, so on a new instance it takes sequence number 1. Operacao and TipoDeServico
        /// both come from the Remessa file type, the latter as two digits.
        /// </summary>
        BancoDoBrasilCbr641Header ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoDoBrasilCbr641Header
            {
                Banco = "001",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                TipoDeServico = EnumTipoDeArquivo.Remessa.To<int>().ToString("00"),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
				Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BANCO DO BRASIL S.A",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio
            };
        
            return registroHeader;
        }

        /// <summary>
        /// Increments before returning, so the first call gives 1. Each call reserves a number, so
        /// it must be called only for records that are actually added.
        /// </summary>
        int ObterSequencialRegistroNoArquivo()
        {
            int sequerenciaAtual = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequerenciaAtual;
            return sequerenciaAtual;
        }

        /// <summary>
        /// Maps CNPJ to "2" and CPF to "1"; any other value, including not informed, gives "0".
        /// </summary>
        string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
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
