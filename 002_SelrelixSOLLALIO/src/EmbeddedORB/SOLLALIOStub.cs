using System;
using System.Collections.Generic;
using System.Text;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using System.Threading;
using System.Reflection;

namespace Selrelix.SOLLALIO.EmbeddedORB
{
    /// <summary>
    /// Basisklasse für die RemoteObjektfernsichten die anhand der vom IDL-Compiler generierten ...Types.cs Interfaces implentiert werden. 
    /// Integraler Bestandteil der Session-Layer (RDA-SAP).
    /// Diese Klasse kapselt auch die Kommunikation mit dem entfernten Objekt, wobei die verwendete Kommunikationsmethode dabei völlig ins Verborgene gelegt wird.
    /// </summary>
    public abstract class RemoteStub
    {
        // LOKALE VAR //
        //
        /// <summary>
        /// Datentyp repräsentiert das Stub. Aufruf der abstrakten TypDefinition Methode im Konstruktor mit SchnittsstellenID.
        /// </summary>
        internal uint a_uiDataTypeId;

        /// <summary>
        /// ClientORB - wird von den TypeStub-Klassen verwendet und an den ORB-Kommunikatinsinterface delegiert.
        /// </summary>
        protected EmbeddedORBClient a_oORB;

        /// <summary>
        /// Adresse des entfernden ORBs an den der zugrundeliegende ORB die Nachrichten senden soll.
        /// </summary>
        protected uint a_uiRemoteORBAddress;

        /// <summary>
        /// ObjektID des entfernten Objekts für das die Methoden-/ oder Variablenzugriffe weitergeleitet werden. Die Adresse per addressierung ergibt sich aus Subnets instanziiert im Konstruktor der abgeleiteten Klasse 
        /// aus der IP-Adresse des ORBs (netid), dem Konfigurationsmodul (subnetid) sowie persönlicher ConfigID (configid). Alle codegenerierten .ctz-Klassen Files instanziieren den Zugriff mit 100, also 0.1.0.100.
        /// </summary>
        protected byte a_btRemoteObjectId;
        /// <summary>
        /// This holds the request being exchanged, or null when no exchange is running. It is
        /// shared by the send and receive calls of one exchange.
        /// </summary>
        protected EIOP_DataPacket a_oRequestedPacket;
        /// <summary>
        /// This is the remaining retry budget for the current exchange. It is loaded from the ORB's
        /// Retries when a new exchange starts.
        /// </summary>
        protected int a_iRetries;

        // SETTER //

        internal EmbeddedORBClient ORB { set { a_oORB = value; } }
        /// <summary>
        /// A change here applies to the next send. It should not be made while an exchange holds
        /// the communication lock.
        /// </summary>
        internal uint RemoteORBAddress { set { a_uiRemoteORBAddress = value; } }
        /// <summary>
        /// This only affects requests prepared after the change, because the id is copied into each
        /// packet when it is built.
        /// </summary>
        internal byte RemoteObjectId { set { a_btRemoteObjectId = value; } }

        // KONSTRUCTION //

        /// <summary>
        /// Konstroktor der die Klassenattribute initalisiert.
        /// </summary>
        /// <param name="p_oORB">ORB auf dem das Erreichbarkeitsrouting des entfernten ORBs bereits konfiguriert sein muss (siehe Manual).</param>
        /// <param name="p_uiRemoteORBAddress">Adresse des ORBs an die die Nachrichten gesendet werden sollen.</param>
        /// <param name="p_btRemoteObjectId">ObjektId des entfernte Objekts für die die der Zugriff repräsentiert werden soll.</param>
        public RemoteStub(EmbeddedORBClient p_oORB, UInt32 p_uiRemoteORBAddress, Byte p_btRemoteObjectId, UInt32 p_uiRemoteObjectType)
        {
            // lokale VAR
            a_oORB = p_oORB;
            // This is the ORB address that every request from this stub goes to. The internal
            // setter can change it between exchanges.
            a_uiRemoteORBAddress = p_uiRemoteORBAddress;
            // This id is written as the first byte of every request header built by
            // prepareDataRequest.
            a_btRemoteObjectId = p_btRemoteObjectId;
            a_uiDataTypeId = p_uiRemoteObjectType;
        }

        // PROTECTED //

        /// <summary>
        /// Erstellt einen Request zum Zugriff mit Funktionsnummer.
        /// </summary>
        /// <param name="p_iFunctionId">Zu verwendende Funktionsnummer.</param>
        /// <returns>Aufbereiteter Zugriffsrequest</returns>
        protected EIOP_DataPacket prepareDataRequest(int p_iFunctionId)
        {
            // lokale VAR
            var temp = new EIOP_DataPacket();

            // method-begin.
            temp.writeUByte(a_btRemoteObjectId);
            // The header is the object id byte followed by the function id as an int. Typed values
            // written by callers follow it, so this order has to match what the remote side reads.
            temp.writeInt(p_iFunctionId);
            return temp;
        }

        /// <summary>
        /// Sendet an den entfernten ORB einen Request für ein method-invocation für die Funktionsnummer.
        /// </summary>
        /// <param name="p_oEIOP_Packet">Zu sendendes EIOP Packet.</param>
        /// <exception cref="ORBCommException">Wenn ein Sendefehler auftratt</exception>
        protected void sendDataRequest(EIOP_DataPacket p_oEIOP_Packet)
        {
            // A null a_oRequestedPacket marks a fresh exchange, so the retry budget is reloaded
            // from the ORB. A resend from receiveDataResponse finds it already set and keeps
            // spending the same budget, which bounds the total attempts for one request.
            if (a_oRequestedPacket == null)
                a_iRetries = a_oORB.Retries;

            // The packet is kept so receiveDataResponse can send it again after a transfer error
            // or a busy device. It stays set until receiveDataResponse clears it in its finally
            // block.
            a_oRequestedPacket = p_oEIOP_Packet;
            do
            {
                try
                {
                    a_oORB.sendDataRequest(a_uiRemoteORBAddress, p_oEIOP_Packet);
                    break;
                }
                catch (Exception)
                {
                    // With Retries = 2 a lone send makes up to three attempts (budget 2, 1, 0) and
                    // rethrows the third failure. Clearing both fields first lets the next request
                    // start a fresh budget.
                    if ((a_iRetries == 0) || (a_oRequestedPacket == null))
                    {
                        a_oRequestedPacket = null;
                        a_iRetries = 0;
                        throw;
                    }
                }
                // This is reached only after a failed attempt, since a successful send leaves the
                // loop through the break.
                a_iRetries--;

            } while (a_iRetries >= 0);
        }

        /// <summary>
        /// Bestätigungspacket für die abgesetzten Dateanfragen.
        /// </summary>
        protected EIOP_DataPacket receiveDataResponse()
        {
            // lokale VAR
            EIOP_DataPacket temp = null;

            // The try/finally makes sure the shared retry state is reset even when the last error
            // propagates.
            try
            {
                // method-begin.
                do
                {
                    try
                    {
                        temp = a_oORB.receiveDataResponse();
                        // Setting the budget to 0 makes the decrement below drive it to -1, which
                        // ends the loop after a successful receive.
                        a_iRetries = 0;
                    }
                    catch (Exception ex)
                    {
                        if ((ex is ORBCommException)  || ((ex is EIOP_ExecException) && (((EIOP_ExecException)ex).SkeletonExecutionErrorCode == eSkeletonExecutionError.eEAO_DEVICE_BUSY)))
                        {
                            // Retryable errors are ORBCommException and a device-busy execution
                            // error. They are retried only while budget is left and a request
                            // packet is kept to resend; all other errors propagate at once.
                            if (a_iRetries <= 0 || a_oRequestedPacket == null) throw ex;
                            if (a_oORB.RetryLatencyTime>0)
                                Thread.Sleep(a_oORB.RetryLatencyTime);
                            // The resend shares the remaining budget with this loop, because
                            // a_oRequestedPacket is still set. Failures during the resend also use
                            // it up.
                            sendDataRequest(a_oRequestedPacket);
                            if (a_iRetries == 0) continue;
                        }
                        else
                        {
                            throw;
                        }
                    }

                    a_iRetries--;
                } while (a_iRetries >= 0);
            }
            finally
            {
                // Clearing the kept packet on every exit, whether by success or by exception,
                // marks the exchange as finished. The next sendDataRequest then reloads the retry
                // budget.
                a_oRequestedPacket = null;
            }

            // method-end
            return temp;
        }

        /// <summary>
        /// Request für ein bool Byte
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected Byte getByteValue(int p_iFunctionId)
        {
            // The signed and unsigned byte accessors share one wire format, so this only forwards.
            return this.getUByteValue(p_iFunctionId);
        }

        /// <summary>
        /// Sendet an den entfernten ORB einen Request für den Datentyp byte der zu setzenden Variablen.
        /// </summary>
        protected void setByteValue(Byte p_btByteValue, int p_iFunctionId)
        {
            // This forwards to the unsigned variant, so both produce the same single byte on the
            // wire.
            this.setUByteValue(p_btByteValue, p_iFunctionId);
        }

        /// <summary>
        /// Request für ein byte
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected byte getUByteValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket l_oRequestPacket = this.prepareDataRequest(p_iFunctionId);
            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                // The send and the receive are held under one lock on the communication interface.
                // This keeps another stub from sending between them, which would pair a response
                // with the wrong request. It also guards the shared retry fields.
                this.sendDataRequest(l_oRequestPacket);
                l_oRequestPacket = this.receiveDataResponse();
            }
            // The value is read only after the lock is released. At that point the packet belongs
            // to this call alone.
            return l_oRequestPacket.readUByte();
        }
        /// <summary>
        /// Sendet einen Request für ein byte.
        /// </summary>
        protected void setUByteValue(byte p_btByteValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket l_oRequestPacket = this.prepareDataRequest(p_iFunctionId);
            // The value has to be written after the header from prepareDataRequest, which has
            // already been written.
            l_oRequestPacket.writeUByte(p_btByteValue);
            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(l_oRequestPacket);
                // For a set, the response carries no value. Waiting for it still matters, because
                // it confirms the write and raises device errors such as busy.
                l_oRequestPacket = this.receiveDataResponse();
            }
        }

        /// <summary>
        /// Antwort Bestätigung mit Bytedatenpayload des bool Value Zugriffes.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected sbyte getSByteValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readSByte();
        }
        /// <summary>
        /// Sendet einen Request für ein byte.
        /// </summary>
        protected void setSByteValue(sbyte p_btByteValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeSByte(p_btByteValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected ushort getUShortValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readUShort();
        }
        /// <summary>
        /// Sendet einen Request für eine 16Bit unsigned Variable.
        /// </summary>
        protected void setUShortValue(ushort p_iShortValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeUShort(p_iShortValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 16Bit signed Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected short getShortValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readShort();
        }
        /// <summary>
        /// Sendet einen Request für einene 16Bit signed short Wert.
        /// </summary>
        protected void setShortValue(short p_iIntValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeShort(p_iIntValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 32Bit unsigned Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected uint getUIntValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readUInt();
        }
        /// <summary>
        /// Sendet einen Request für einen vorzeichenlosen 32Bit Interger Wert.
        /// </summary>
        protected void setUIntValue(uint p_iIntValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeUInt(p_iIntValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 32Bit Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected int getIntValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readInt();
        }
        /// <summary>
        /// Sendet einen Request für einen vzorzeichenbehafteten 32Bit Interger Wert.
        /// </summary>
        protected void setIntValue(int p_iIntValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeInt(p_iIntValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 32Bit Float Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected float getFloatValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readFloat();
        }
        /// <summary>
        /// Sendet einen Request mit 32 Bit Datenpayload des Datentyps float zum setzen des Bufferspeichers.
        /// </summary>
        protected void setFloatValue(float p_fFloatValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeFloat(p_fFloatValue);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 64Bit Double Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected double getDoubleValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readDouble();
        }
        /// <summary>
        /// Sendet einen Request mit double 64 Bit Datenpayload des Datentyps double zum setzen des Bufferspeichers .
        /// </summary>
        /// <param name="p_dDoubleValue">Vadenpayload double Wert.</param>
        /// <param name="p_iFunctionId">Funktionsnummer.</param>
        protected void setDoubleValue(double p_dDoubleValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeDouble(p_dDoubleValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit bool Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected bool getBoolValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readBool();
        }
        /// <summary>
        /// Sendet einen Request für einen bool Wert.
        /// </summary>
        /// <param name="p_bBoolValue">Datenwert des boolschen Wertes.</param>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer.</param>
        protected void setBoolValue(Boolean p_bBoolValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeBool(p_bBoolValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit 8Bit String Datenpayload.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected string getString8Value(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readString8();
        }
        /// <summary>
        /// Sendet einen Request für einen ASCII String bis 255 Zeichen.
        /// </summary>
        /// <param name="p_osStringValue">Zu setzender String.</param>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer.</param>
        protected void setString8Value(string p_osStringValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeString8(p_osStringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit ASCII String bis 64k Zeichen.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected string getString16Value(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readString16();
        }
        /// <summary>
        /// Sendet einen Request für einen ASCII String bis 64k Zeichen.
        /// </summary>
        protected void setString16Value(string p_osStringValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeString16(p_osStringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit ASCII String bis 128k Zeichen.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected string getString32Value(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readString32();
        }
        /// <summary>
        /// Sendet einen Request für einen ASCII String bis 128k Zeichen.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        protected void setString32Value(string p_osStringValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeString32(p_osStringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit ASCII String bis 256k Zeichen.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected string getString64Value(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readString64();
        }
        /// <summary>
        /// Sendet einen Request für einen ASCII String bis 256k Zeichen.
        /// </summary>
        protected void setString64Value(string p_osStringValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeString64(p_osStringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
        /// <summary>
        /// Antwort Bestätigung mit ASCII String bis 4Zeichen.
        /// </summary>
        /// <param name="p_iFunctionId">aufzurufende Funktionsnummer</param>
        /// <returns>VerbindungsServicePrimitiv mit Count=1. Verpackt die Daten welche vom Client über den Dienst der physikalischen Schicht geschickt wird.</returns>
        protected string getVarStringValue(int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
            return temp.readVarString();
        }
        /// <summary>
        /// Sendet einen Request für einen ASCII String bis 4 Zeichen.
        /// </summary>
        protected void setVarStringValue(string p_osStringValue, int p_iFunctionId)
        {
            // lokale VAR
            EIOP_DataPacket temp = this.prepareDataRequest(p_iFunctionId);
            temp.writeVarString(p_osStringValue);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                this.sendDataRequest(temp);
                temp = this.receiveDataResponse();
            }
        }
    }

    /// <summary>
    /// This has the same exchange logic as RemoteStub. In addition, each overload collects every
    /// exception raised during the exchange into a caller-supplied list, including errors that a
    /// later retry recovered from, so trace entries can show them.
    /// </summary>
    public abstract class TraceableRemoteStub : RemoteStub, ITraceableStub
    {
        // Lokale Variables //
        //
        private readonly String _objectIdentifier;
        private IStubTraceLogger _stubTraceLogger;

        // Construction //
        //
        protected TraceableRemoteStub(EmbeddedORBClient orbClient, UInt32 remoteOrbAddress, Byte remoteObjectId, UInt32 remoteObjectType, String objectIdentifier) 
                                 : base(orbClient, remoteOrbAddress, remoteObjectId, remoteObjectType)
        {
            // Lokale Variables //
            //
            _objectIdentifier = objectIdentifier;
        }

        // Function codes given as UInt32: the wire carries the same 32 bits as the int code.
        protected EIOP_DataPacket prepareDataRequest(UInt32 functionId)
        {
            return prepareDataRequest(unchecked((int)functionId));
        }

        protected void setUByteValue(Byte byteValue, UInt32 functionId)
        {
            setUByteValue(byteValue, unchecked((int)functionId));
        }

        protected void setUByteValue(Byte byteValue, UInt32 functionId, List<Exception> exceptionList)
        {
            setUByteValue(byteValue, unchecked((int)functionId), exceptionList);
        }

        // Protected Methods
        /// <summary>
        /// Sendet an den entfernten ORB einen Request für ein method-invocation für die Funktionsnummer.
        /// </summary>
        /// <param name="eiopPacket">Zu sendendes EIOP Packet.</param>
        /// <param name="exceptionsList">Exceptionliste die dem Stub mitgegeben wird um evt. auftretende Exceptions während des Messvorgangs für das Tracing zu den dazugehörigen Tracelogeinträgen hinzuzufügen.</param>
        /// <exception cref="ORBCommException">Wenn ein Sendefehler auftratt</exception>
        protected void sendDataRequest(EIOP_DataPacket eiopPacket, List<Exception> exceptionsList)
        {
            // This uses the same fresh-exchange rule as the base class: a null kept packet reloads
            // the budget, and a resend reuses it.
            if (a_oRequestedPacket == null)
                a_iRetries = a_oORB.Retries;

            a_oRequestedPacket = eiopPacket;
            do
            {
                try
                {
                    a_oORB.sendDataRequest(a_uiRemoteORBAddress, eiopPacket);
                    break; // Break if there was no error
                }
                catch (Exception ex)
                {
                    // Every failed attempt is recorded before the give-up decision, so the list
                    // also holds errors that a later retry recovered from. A null list turns the
                    // recording off.
                    if (exceptionsList != null)
                        exceptionsList.Add(ex);
                    
                    // With Retries = 2 the first two failures are recorded and retried. The third
                    // is recorded and rethrown, and the state is reset so the next request gets a
                    // full budget.
                    if ((a_iRetries == 0) || (a_oRequestedPacket == null))
                    {
                        a_oRequestedPacket = null;
                        a_iRetries = 0;
                        throw;
                    }
                    else // if a_oORB.RetryLatencyTime is specified
                    {
                        // Unlike the base overload, this one waits the configured latency between
                        // send attempts. A value of 0 or less retries immediately.
                        if (a_oORB.RetryLatencyTime > 0)
                            System.Threading.Thread.Sleep(a_oORB.RetryLatencyTime);
                    }
                }
                // This is reached only after a failed attempt, because success leaves through the
                // break.
                a_iRetries--;

            } while (a_iRetries >= 0);
        }
        /// <summary>
        /// Bestätigungspacket für die abgesetzten Dateanfragen.
        /// </summary>
        /// <param name="exceptionsList">Exceptionliste die dem Stub mitgegeben wird um evt. auftretende Exceptions während des Messvorgangs für das Tracing zu den dazugehörigen Tracelogeinträgen hinzuzufügen.</param>
        protected EIOP_DataPacket receiveDataResponse(List<Exception> exceptionsList)
        {
            // lokale VAR
            EIOP_DataPacket temp = null;

            try
            {
                // method-begin.
                do
                {
                    try
                    {
                        temp = a_oORB.receiveDataResponse();
                        // Setting the budget to 0 makes the decrement drive it to -1, which ends
                        // the loop after success.
                        a_iRetries = 0;
                    }
                    catch (Exception ex)
                    {
                        // The error is recorded before it is classified, so non-retryable errors
                        // that are thrown right away still appear in the list.
                        if (exceptionsList != null)
                            exceptionsList.Add(ex);

                        // These are the same retryable errors as in the base class: a transfer
                        // error, or a device reporting busy.
                        if ((ex is ORBCommException) || ((ex is EIOP_ExecException) && (((EIOP_ExecException)ex).SkeletonExecutionErrorCode == eSkeletonExecutionError.eEAO_DEVICE_BUSY)))
                        {
                            if (a_iRetries <= 0 || a_oRequestedPacket == null) throw ex;
                            if (a_oORB.RetryLatencyTime > 0)
                                System.Threading.Thread.Sleep(a_oORB.RetryLatencyTime);
                            // The resend goes through the base overload without the list, so send
                            // failures during it are not added to exceptionsList. It still spends
                            // the shared retry budget.
                            sendDataRequest(a_oRequestedPacket); // resend request
                            if (a_iRetries == 0) continue;
                        }
                        else
                        {
                            throw;
                        }
                    }

                    a_iRetries--;
                } while (a_iRetries >= 0);
            }
            finally
            {
                // The kept packet is cleared on every exit, so the next exchange starts with a
                // fresh retry budget.
                a_oRequestedPacket = null;
            }

            // method-end
            return temp;
        }
        protected Byte getByteValue(Int32 functionId, List<Exception> exceptionList)
        {
            // This forwards to the unsigned variant, since both use a single byte on the wire.
            return this.getUByteValue(functionId, exceptionList);
        }
        protected void setByteValue(Byte byteValue, Int32 functionId, List<Exception> exceptionList)
        {
            this.setUByteValue(byteValue, functionId, exceptionList);
        }
        protected Byte getUByteValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                // Both halves of the exchange run under one lock, so no other stub can interleave
                // a request on the shared interface.
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            // The read happens outside the lock because the returned packet is used only by this
            // call.
            return temp.readUByte();
        }
        protected void setUByteValue(Byte byteValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeUByte(byteValue);
            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                // The response is not read, but the receive is still required. It waits for
                // confirmation, throws on device errors and clears the exchange state.
                receiveDataResponse(exceptionList);
            }
        }
        protected SByte getSByteValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readSByte();
        }
        protected void setSByteValue(SByte byteValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeSByte(byteValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected UInt16 getUShortValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readUShort();
        }
        protected void setUShortValue(UInt16 shortValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeUShort(shortValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected Int16 getShortValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readShort();
        }
        protected void setShortValue(Int16 intValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeShort(intValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected UInt32 getUIntValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readUInt();
        }
        protected void setUIntValue(UInt32 intValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeUInt(intValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected Int32 getIntValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readInt();
        }
        protected void setIntValue(Int32 intValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeInt(intValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected Single getFloatValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readFloat();
        }
        protected void setFloatValue(Single floatValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeFloat(floatValue);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected Double getDoubleValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readDouble();
        }
        protected void setDoubleValue(Double doubleValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeDouble(doubleValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected Boolean getBoolValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readBool();
        }
        protected void setBoolValue(Boolean boolValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeBool(boolValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected String getString8Value(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readString8();
        }
        protected void setString8Value(String stringValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeString8(stringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected String getString16Value(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readString16();
        }
        protected void setString16Value(String stringValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeString16(stringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected String getString32Value(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readString32();
        }
        protected void setString32Value(String stringValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeString32(stringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected String getString64Value(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readString64();
        }
        protected void setString64Value(String stringValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeString64(stringValue);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        protected String getVarStringValue(Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);

            // method-begin.
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                temp = receiveDataResponse(exceptionList);
            }
            return temp.readVarString();
        }
        protected void setVarStringValue(String stringValue, Int32 functionId, List<Exception> exceptionList)
        {
            // lokale VAR
            EIOP_DataPacket temp = prepareDataRequest(functionId);
            temp.writeVarString(stringValue);

            // method-begin
            lock (a_oORB.CommunicationInterface)
            {
                sendDataRequest(temp, exceptionList);
                receiveDataResponse(exceptionList);
            }
        }
        /// <summary>
        /// This formats a value as one log entry. Structs give "name = { field = value; ... }"
        /// followed by a tab, arrays give "name = { item; ... }" followed by a tab, and everything
        /// else gives "name: &lt;value&gt;". Commas are turned into dots, so 1,5 under a
        /// comma-decimal culture is logged as 1.5. A null objToConvert or a null struct field or
        /// array element throws NullReferenceException.
        /// </summary>
        protected String ToLogString(String name, Object objToConvert)
        {
            var strBuilder = new StringBuilder();

            // Get Value as string representation
            FieldInfo[] fields = objToConvert.GetType().GetFields();

            // A name ending in a space is cut at its first space. For example, "Gain : " becomes
            // "Gain", and "Gain: " becomes "Gain:" before the next step removes the colon.
            name = name.EndsWith(" ") ? name.Substring(0, name.IndexOf(" ", StringComparison.Ordinal)) : name;
            // This drops a trailing colon so the separator added below is not doubled. For
            // example, "Gain:" becomes "Gain".
            name = name.EndsWith(":") ? name.Substring(0, name.LastIndexOf(":", StringComparison.Ordinal)) : name;  // Removed ':' from the name added by [Sensor] or [Wavelength]
            // Convert all values into a comeliable String
            if (objToConvert.GetType().IsValueType && !objToConvert.GetType().IsPrimitive && !objToConvert.GetType().IsEnum) // IsStruct
            {
                strBuilder.Append(name + " = { ");
                foreach (FieldInfo field in fields)
                    strBuilder.Append(field.Name).Append(" = ").Append(field.GetValue(objToConvert).ToString().Replace(",",".")).Append("; ");
                strBuilder.Append("}\t");
                return strBuilder.ToString();
            }
            else
            {
                // Arrays are enumerated element by element. Nested arrays or structs inside them
                // are written with their own ToString.
                if (objToConvert.GetType().IsArray)
                {
                    strBuilder.Append(name + " = { ");
                    foreach (Object entry in ((System.Collections.IEnumerable)objToConvert))
                        strBuilder.Append(entry.ToString().Replace(",",".")).Append("; ");
                    strBuilder.Append("}\t");
                    return strBuilder.ToString();
                }
                else
                {
                    // Primitives, enums, strings and classes all end up here. No trailing tab is
                    // added, unlike the struct and array forms.
                    return strBuilder.Append(name + ": <").Append(objToConvert.ToString().Replace(",",".") + ">").ToString();
                }
            }
        }

        // Properties // 
        //
        public IStubTraceLogger StubTraceLogger
        {
            // This is null until AttachStubTraceLogger is called.
            get { return _stubTraceLogger; }
        }
        public string ObjectIdentifier
        {
            get { return _objectIdentifier; }
        }

        // Public Methods //
        //
        public void AttachStubTraceLogger(IStubTraceLogger stubTraceLogger)
        {
            // Attaching a logger replaces any earlier one. Passing null detaches it.
            _stubTraceLogger = stubTraceLogger;
        }
    }

    /// <summary>
    /// This is marked serializable so trace results can be passed or stored beyond the stub.
    /// StubTraceItem has to be serializable as well for that to work.
    /// </summary>
    [Serializable]
    public class StubTraceLog
    {
        // Lokale VAR //
        //
        private readonly string _logicalChannelName;
        /// <summary>
        /// This keeps the sequence passed to the constructor as is. Changes made later to the
        /// source collection show through StubTraceItems.
        /// </summary>
        private readonly IEnumerable<StubTraceItem> _stubTraceItems;

        // KONSTRUCTION //
        //
        public StubTraceLog(String logicalChannelName, IEnumerable<StubTraceItem> stubTraceItemList)
        {
            // Lokale VAR //
            //
            _logicalChannelName = logicalChannelName;
            // No null check is made, so a null list is stored and returned as null.
            _stubTraceItems = stubTraceItemList;
        }

        // SETTER //
        //
        public string LogicalChannelName
        {
            // This is fixed at construction, since there is no setter despite the section label.
            get { return _logicalChannelName; }
        }
        public IEnumerable<StubTraceItem> StubTraceItems
        {
            get { return _stubTraceItems; }
        }
    }
}
