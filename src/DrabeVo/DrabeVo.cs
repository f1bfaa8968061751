/*
 * Controls a four-channel amplifier over a UDP socket from a Crestron S+ module. Enable, refresh,
 * LED flash, per-channel mute, source and volume inputs become CR-terminated text commands, and
 * every command goes out through SENDCOMMAND. Replies arrive in KDA_OnSocketReceive_9, which
 * splits them into lines and cuts each line into a command word, a channel number and a parameter.
 * It then passes them to PARSEINPUT, PARSEVOLUME or PARSEMUTE, which drive the feedback outputs.
 * The INPUTS$ name table, filled by FunctionMain, maps source numbers 1 to 12 to input names, and
 * both outgoing source commands and the reply parser use it. Pushing ENABLE opens the socket and,
 * on success, queries every channel through GETSTATUS.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_DRABEVO
{
    public class UserModuleClass_DRABEVO : SplusObject
    {
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise, giving an integer true or false in the
        /// S+ style rather than a bool.
        /// </summary>
        public int IsNull(object obj)
        {
            if (obj == null) return 1; else return 0;
        }
        
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Signals seen by the surrounding program. Each array signal holds four elements, one per
        /// amplifier channel, addressed with indices 1 to 4 as set up in LogosSplusInitialize.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput ENABLE;
        Crestron.Logos.SplusObjects.DigitalInput REFRESH;
        Crestron.Logos.SplusObjects.DigitalInput LED_FLASH;
        Crestron.Logos.SplusObjects.InOutArray<DigitalInput> MUTE;
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> CHANNEL;
        Crestron.Logos.SplusObjects.InOutArray<AnalogInput> VOLUME;
        Crestron.Logos.SplusObjects.DigitalOutput ENABLED;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESHING;
        Crestron.Logos.SplusObjects.DigitalOutput LED_FLASH_FB;
        Crestron.Logos.SplusObjects.InOutArray<DigitalOutput> MUTE_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> CHANNEL_FB;
        Crestron.Logos.SplusObjects.InOutArray<AnalogOutput> VOLUME_FB;
        /// <summary>
        /// Text volume feedback per channel, such as "-10 dB". PARSEVOLUME writes it from device
        /// replies and VOLUME_OnChange_8 writes it from the requested level.
        /// </summary>
        Crestron.Logos.SplusObjects.InOutArray<StringOutput> VOLUME__DOLLAR___FB;
        /// <summary>
        /// UDP socket to the amplifier with a 1024-character buffer. ENABLE push opens it, ENABLE
        /// release closes it, and KDA_OnSocketReceive_9 reads it.
        /// </summary>
        Crestron.Logos.SplusObjects.SplusUdpSocket KDA;
        /// <summary>
        /// Device input names indexed 1 to 12 by source number; element 0 is allocated but never
        /// filled. CHANNEL_OnChange_7 (number to name) and PARSEINPUT (name to number) both rely on
        /// this same order.
        /// </summary>
        private CrestronString[]  INPUTS__DOLLAR__;
        Crestron.Logos.SplusObjects.UShortParameter PORT;
        /// <summary>
        /// RANGE is added to the computed decibel value, which runs from 0 down to -40, before it
        /// is formatted or sent. It therefore shifts the numbers that full and zero input produce;
        /// see VOLUME_OnChange_8 for worked values.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter RANGE;
        Crestron.Logos.SplusObjects.StringParameter IPADDRESS;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Signal positions. Array signals take consecutive positions from their base, so MUTE uses
        /// digital inputs 3 to 6 and MUTE_FB uses digital outputs 3 to 6. Analog and string signals
        /// share one numbering: CHANNEL inputs 0 to 3 and VOLUME 4 to 7, and CHANNEL_FB outputs 0
        /// to 3, VOLUME_FB 4 to 7 and VOLUME$_FB 8 to 11. The three parameters sit at 10 to 12 in
        /// their own list.
        /// </summary>
        const uint ENABLE__DigitalInput__ = 0;
        const uint REFRESH__DigitalInput__ = 1;
        const uint LED_FLASH__DigitalInput__ = 2;
        const uint MUTE__DigitalInput__ = 3;
        const uint CHANNEL__AnalogSerialInput__ = 0;
        const uint  VOLUME__AnalogSerialInput__ = 4;
        const uint ENABLED__DigitalOutput__ = 0;
        const uint REFRESHING__DigitalOutput__ = 1;
        const uint LED_FLASH_FB__DigitalOutput__ = 2;
        const uint  MUTE_FB__DigitalOutput__ = 3;
        const uint CHANNEL_FB__AnalogSerialOutput__ = 0;
        const uint  VOLUME_FB__AnalogSerialOutput__ = 4;
        const uint VOLUME__DOLLAR___FB__AnalogSerialOutput__ = 8;
        const uint PORT__Parameter__ = 10;
        const uint RANGE__Parameter__ = 11;
        const uint IPADDRESS__Parameter__ = 12;
        
        
        /// <summary>
        /// Maps a source name reported by the device back to its number. Each of the 12 names in
        /// INPUTS$ is compared with PARAM$, and on a match that position becomes CHANNEL_FB for the
        /// channel. If nothing matches, the feedback keeps its last value. The whole table is
        /// scanned even after a hit.
        /// </summary>
        private void PARSEINPUT (SplusExecutionContext __context__, ushort CH , CrestronString PARAM__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 139;
            Trace( "parsing input change on channel {0:d} with param: {1}", CH, PARAM__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 141;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort)12;
            int __FN_FORSTEP_VAL__1 = (int)1;  
            for (I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
                { 
                __context__.SourceCodeLine = 142;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INPUTS__DOLLAR__[ I ] == PARAM__DOLLAR__ ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 142;
                    CHANNEL_FB [ CH] . Value = (ushort) ( I ) ; 
                    } 
                
                __context__.SourceCodeLine = 141;
                } 
            
            
            }
            
        /// <summary>
        /// Turns a volume reply into feedback. The parameter is read as decibels below full, with
        /// 40 at the bottom: V = 40 - value, and V is then scaled onto 0 to 65535. A parameter of
        /// 10 gives V = 30 and 30 * 65535 / 40 = 49151 after integer division; 0 gives 65535 and 40
        /// gives 0.
        /// </summary>
        private void PARSEVOLUME (SplusExecutionContext __context__, ushort CH , CrestronString PARAM__DOLLAR__ ) 
            { 
            ushort V = 0;
            
            CrestronString SIGN__DOLLAR__;
            SIGN__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
            
            
            __context__.SourceCodeLine = 150;
            Trace( "parsing volume change on channel {0:d} with param: {1}", CH, PARAM__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 151;
            V = (ushort) ( (short)(40) - Functions.Atoi( PARAM__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 153;
            // The product is computed as int, so 40 * 65535 does not overflow before the division.
            VOLUME_FB [ CH] . Value = (ushort) ( (ushort)((V * 65535) / 40) ) ; 
            __context__.SourceCodeLine = 154;
            // The text feedback carries a minus sign except at 0, where a space keeps the width
            // the same. "10" becomes "-10 dB", "5" becomes "-05 dB" and "0" becomes " 00 dB".
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Atoi( PARAM__DOLLAR__ ) == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 154;
                SIGN__DOLLAR__  .UpdateValue ( " "  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 155;
                SIGN__DOLLAR__  .UpdateValue ( "-"  ) ; 
                }
            
            __context__.SourceCodeLine = 156;
            MakeString ( (CrestronString)VOLUME__DOLLAR___FB [ CH ] , "{0}{1:d2} dB", SIGN__DOLLAR__ , (short)Functions.Atoi( PARAM__DOLLAR__ ) ) ; 
            
            
            }
            
        /// <summary>
        /// Converts an analog level into attenuation text with the same arithmetic as
        /// VOLUME_OnChange_8: divide by 100, multiply by -40, divide by 655, then add RANGE. With
        /// VOL 32768 and RANGE 40: 327 * -40 = -13080, divided by 655 gives -19 (truncated toward
        /// zero), plus 40 gives 21, returned as "-21 dB".
        /// </summary>
        private CrestronString CONVERTVOLUME (SplusExecutionContext __context__, ushort VOL ) 
            { 
            short DECIBELS = 0;
            
            short SCALED = 0;
            
            CrestronString RETURN__DOLLAR__;
            RETURN__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 163;
            // VOL / 100 is integer division and is at most 655, so the product stays between
            // -26200 and 0 and fits in a short.
            SCALED = (short) ( (VOL / 100) * Functions.ToSignedInteger( -( 40 ) ) ) ; 
            __context__.SourceCodeLine = 164;
            // Dividing by 655 maps the extreme -26200 to -40, so DECIBELS runs from 0 down to -40.
            DECIBELS = (short) ( (short)SCALED / (short)655 ) ; 
            __context__.SourceCodeLine = 165;
            Trace( "scaling volume to {0:d} (range is {1:d})", (short)( (short)DECIBELS + (short)RANGE .Value), (short)RANGE .Value) ; 
            __context__.SourceCodeLine = 167;
            MakeString ( RETURN__DOLLAR__ , "-{0:d2} dB", (short)( DECIBELS + RANGE .Value ) ) ; 
            __context__.SourceCodeLine = 168;
            return ( RETURN__DOLLAR__ ) ; 
            
            }
            
        /// <summary>
        /// Sets mute feedback from a reply. Only the exact text "ON" sets it high; any other
        /// parameter, including an empty one, clears it.
        /// </summary>
        private void PARSEMUTE (SplusExecutionContext __context__, ushort CH , CrestronString PARAM__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 173;
            Trace( "parsing mute change on channel {0:d} with param: {1}", CH, PARAM__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 174;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PARAM__DOLLAR__ == "ON" ))  ) ) 
                { 
                __context__.SourceCodeLine = 175;
                MUTE_FB [ CH] . Value = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 177;
                MUTE_FB [ CH] . Value = (ushort) ( 0 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Appends a carriage return, sends the command on the KDA socket and pauses before
        /// returning. A run of calls, such as the twelve queries in GETSTATUS, therefore goes out
        /// spaced apart. Returns 1 when SocketSend reports a negative status and 0 otherwise, so
        /// callers see only this flag and not the socket's own code. The 32-character buffer bounds
        /// the command plus its terminator.
        /// </summary>
        private ushort SENDCOMMAND (SplusExecutionContext __context__, CrestronString CMD__DOLLAR__ ) 
            { 
            short STATUS = 0;
            
            CrestronString TX__DOLLAR__;
            TX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 186;
            TX__DOLLAR__  .UpdateValue ( CMD__DOLLAR__ + "\r"  ) ; 
            __context__.SourceCodeLine = 187;
            Trace( "sending: {0}", TX__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 188;
            STATUS = (short) ( Functions.SocketSend( KDA , TX__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 190;
            // S+ Delay counts in hundredths of a second, so every send holds the calling handler
            // for a tenth of a second.
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 192;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS < 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 193;
                Trace( "Error Sending to KDA: {0:d}\r\n", (short)STATUS) ; 
                __context__.SourceCodeLine = 194;
                return (ushort)( 1) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 196;
                return (ushort)( 0) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Requests source, volume and mute for channels 1 to 4, twelve queries in all, with
        /// REFRESHING high while they are sent. The answers come back later through
        /// KDA_OnSocketReceive_9, so REFRESHING falling means the queries went out, not that the
        /// feedback is current. Send results are not checked here.
        /// </summary>
        private void GETSTATUS (SplusExecutionContext __context__) 
            { 
            
            __context__.SourceCodeLine = 201;
            REFRESHING  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 202;
            SENDCOMMAND (  __context__ , "INP CH1?") ; 
            __context__.SourceCodeLine = 203;
            SENDCOMMAND (  __context__ , "INP CH2?") ; 
            __context__.SourceCodeLine = 204;
            SENDCOMMAND (  __context__ , "INP CH3?") ; 
            __context__.SourceCodeLine = 205;
            SENDCOMMAND (  __context__ , "INP CH4?") ; 
            __context__.SourceCodeLine = 207;
            SENDCOMMAND (  __context__ , "VOL CH1?") ; 
            __context__.SourceCodeLine = 208;
            SENDCOMMAND (  __context__ , "VOL CH2?") ; 
            __context__.SourceCodeLine = 209;
            SENDCOMMAND (  __context__ , "VOL CH3?") ; 
            __context__.SourceCodeLine = 210;
            SENDCOMMAND (  __context__ , "VOL CH4?") ; 
            __context__.SourceCodeLine = 212;
            SENDCOMMAND (  __context__ , "MUTE CH1?") ; 
            __context__.SourceCodeLine = 213;
            SENDCOMMAND (  __context__ , "MUTE CH2?") ; 
            __context__.SourceCodeLine = 214;
            SENDCOMMAND (  __context__ , "MUTE CH3?") ; 
            __context__.SourceCodeLine = 215;
            SENDCOMMAND (  __context__ , "MUTE CH4?") ; 
            __context__.SourceCodeLine = 216;
            REFRESHING  .Value = (ushort) ( 0 ) ; 
            
            
            }
            
        /// <summary>
        /// ENABLE rising edge: opens the UDP socket to IPADDRESS on PORT. A negative status leaves
        /// ENABLED low. Otherwise ENABLED goes high and GETSTATUS asks the device for every
        /// channel's state, so feedback fills in right after enabling.
        /// </summary>
        object ENABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
            // Each event handler starts with SplusThreadStartCode and ends in ObjectFinallyHandler
            // with the same event arguments. Exceptions go to ObjectCatchHandler instead of
            // escaping, and the handler returns this.
            SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
                
                short STATUS = 0;
                
                
                __context__.SourceCodeLine = 226;
                STATUS = (short) ( Functions.SocketUDP_Enable( KDA , IPADDRESS , PORT .Value) ) ; 
                __context__.SourceCodeLine = 227;
                Trace( "enabling the UDP connection to the KDA ({0:d})", (ushort)STATUS) ; 
                __context__.SourceCodeLine = 229;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS < 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 230;
                    ENABLED  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 231;
                    Trace( "Error listening to {0} on port  {1:d}", IPADDRESS , (short)PORT .Value) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 234;
                    ENABLED  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 235;
                    GETSTATUS (  __context__  ) ; 
                    } 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __eventArgs__ ); }
            return this;
            
        }
        
    /// <summary>
    /// ENABLE falling edge: closes the socket. ENABLED is cleared even when SocketUDP_Disable
    /// reports an error, so REFRESH stops sending queries either way.
    /// </summary>
    object ENABLE_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
            
            short STATUS = 0;
            
            
            __context__.SourceCodeLine = 242;
            STATUS = (short) ( Functions.SocketUDP_Disable( KDA ) ) ; 
            __context__.SourceCodeLine = 243;
            Trace( "disabling the UDP connection to the KDA ({0:d})", (ushort)STATUS) ; 
            __context__.SourceCodeLine = 245;
            ENABLED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 246;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS < 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 247;
                Trace( "Error doscinnecting from port {0:d}", (short)PORT .Value) ; 
                } 
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventArgs__ ); }
        return this;
        
    }
    
/// <summary>
/// A refresh runs only while ENABLED is high, and only a successful ENABLE push sets it. Otherwise
/// the push is traced and ignored.
/// </summary>
object REFRESH_OnPush_2 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        
        __context__.SourceCodeLine = 252;
        if ( Functions.TestForTrue  ( ENABLED  .Value)  ) 
            { 
            __context__.SourceCodeLine = 253;
            Trace( "refreshing amp status" ) ; 
            __context__.SourceCodeLine = 254;
            GETSTATUS (  __context__  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 256;
            Trace( "The KDA connection is disabled, ignoring refresh" ) ; 
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Sends the LED flash on command and raises LED_FLASH_FB. The feedback follows the request rather
/// than a reply, and the send result is not checked.
/// </summary>
object LED_FLASH_OnPush_3 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        
        __context__.SourceCodeLine = 261;
        SENDCOMMAND (  __context__ , "LEDF ON") ; 
        __context__.SourceCodeLine = 262;
        LED_FLASH_FB  .Value = (ushort) ( 1 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Release counterpart: sends the off command and clears LED_FLASH_FB the same way, without
/// checking the send result.
/// </summary>
object LED_FLASH_OnRelease_4 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        
        __context__.SourceCodeLine = 266;
        SENDCOMMAND (  __context__ , "LEDF OFF") ; 
        __context__.SourceCodeLine = 267;
        LED_FLASH_FB  .Value = (ushort) ( 0 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Shared by all four MUTE inputs. GetLastModifiedArrayIndex gives the element that changed, 1 to
/// 4, which is also the channel number in the command; for example, MUTE[2] sends "MUTE CH2 ON".
/// MUTE_FB is raised at once whether or not the send failed, and a later MUTE reply through
/// PARSEMUTE overwrites it with the device's state.
/// </summary>
object MUTE_OnPush_5 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        ushort CH = 0;
        
        ushort STATUS = 0;
        
        CrestronString TX__DOLLAR__;
        TX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
        
        
        __context__.SourceCodeLine = 274;
        CH = (ushort) ( Functions.GetLastModifiedArrayIndex( __eventArgs__ ) ) ; 
        __context__.SourceCodeLine = 275;
        MakeString ( TX__DOLLAR__ , "MUTE CH{0:d} ON", CH ) ; 
        __context__.SourceCodeLine = 277;
        Trace( "enabling mute on channel {0:d}", CH ) ; 
        __context__.SourceCodeLine = 279;
        STATUS = (ushort) ( SENDCOMMAND( __context__ , TX__DOLLAR__ ) ) ; 
        __context__.SourceCodeLine = 280;
        MUTE_FB [ CH] . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 282;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS != 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 283;
            // STATUS here is the 0 or 1 flag from SENDCOMMAND, so the trace shows 1 on failure.
            Trace( "Error Sending to KDA: {0:d}\r\n", (short)STATUS) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Falling-edge counterpart of MUTE_OnPush_5: sends "MUTE CHn OFF" for the changed element and
/// clears that channel's MUTE_FB without waiting for a reply.
/// </summary>
object MUTE_OnRelease_6 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        ushort CH = 0;
        
        ushort STATUS = 0;
        
        CrestronString TX__DOLLAR__;
        TX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
        
        
        __context__.SourceCodeLine = 291;
        CH = (ushort) ( Functions.GetLastModifiedArrayIndex( __eventArgs__ ) ) ; 
        __context__.SourceCodeLine = 292;
        MakeString ( TX__DOLLAR__ , "MUTE CH{0:d} OFF", CH ) ; 
        __context__.SourceCodeLine = 294;
        Trace( "disabling mute on channel {0:d}", CH ) ; 
        __context__.SourceCodeLine = 296;
        STATUS = (ushort) ( SENDCOMMAND( __context__ , TX__DOLLAR__ ) ) ; 
        __context__.SourceCodeLine = 297;
        MUTE_FB [ CH] . Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 299;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS != 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 300;
            Trace( "Error Sending to KDA: {0:d}\r\n", (short)STATUS) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Source selection for the channel whose CHANNEL input changed. Values outside 1 to 12 are traced
/// and dropped, so the index into INPUTS$ stays within the names FunctionMain filled. A valid value
/// sends the name; for example, source 7 on channel 1 gives "INP CH1 BAL1". A query for that
/// channel follows, so CHANNEL_FB is set by PARSEINPUT from the device's answer rather than
/// locally.
/// </summary>
object CHANNEL_OnChange_7 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        ushort CH = 0;
        
        ushort SOURCE = 0;
        
        ushort STATUS = 0;
        
        CrestronString TX__DOLLAR__;
        TX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
        
        
        __context__.SourceCodeLine = 309;
        CH = (ushort) ( Functions.GetLastModifiedArrayIndex( __eventArgs__ ) ) ; 
        __context__.SourceCodeLine = 310;
        // The raw analog value is the source number itself, so a value of 5 means source 5, not a
        // scaled level.
        SOURCE = (ushort) ( CHANNEL[ CH ].UshortValue ) ; 
        __context__.SourceCodeLine = 312;
        Trace( "Source for channel {0:d} has changed to {1:d}", CH , SOURCE ) ; 
        __context__.SourceCodeLine = 314;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (SOURCE < 1) ) || Functions.TestForTrue ( Functions.BoolToInt (SOURCE > 12) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 315;
            Trace( "The source must be between 1 and 12") ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 317;
            MakeString ( TX__DOLLAR__ , "INP CH{0:d} {1}", CH , INPUTS__DOLLAR__ [ SOURCE ] ) ; 
            __context__.SourceCodeLine = 318;
            STATUS = (ushort) ( SENDCOMMAND( __context__ , TX__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 320;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 321;
                Trace( "Error Sending to KDA: {0:d}\r\n", (short)STATUS) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 323;
                // The follow-up query is sent only after the first send succeeded, reusing TX$.
                MakeString ( TX__DOLLAR__ , "INP CH{0:d}?", CH ) ; 
                __context__.SourceCodeLine = 324;
                STATUS = (ushort) ( SENDCOMMAND( __context__ , TX__DOLLAR__ ) ) ; 
                } 
            
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Converts the changed VOLUME level into an attenuation value, writes it to VOLUME$_FB and sends
/// it. With RANGE 40, level 0 gives 0 + 40 = 40, "-40 dB" and "VOL CHn 40". Level 65535 gives 655 *
/// -40 / 655 = -40, plus 40 = 0, "-00 dB" and "VOL CHn 00". Higher levels therefore send smaller
/// numbers. VOLUME_FB is not written here; it changes only when a volume reply arrives.
/// </summary>
object VOLUME_OnChange_8 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __eventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __eventArgs__ );
        
        ushort CH = 0;
        
        ushort VOL = 0;
        
        short DECIBELS = 0;
        
        short SCALED = 0;
        
        CrestronString TX__DOLLAR__;
        TX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 334;
        CH = (ushort) ( Functions.GetLastModifiedArrayIndex( __eventArgs__ ) ) ; 
        __context__.SourceCodeLine = 335;
        VOL = (ushort) ( VOLUME[ CH ].UshortValue ) ; 
        // The division by 100 comes first, so levels 0 to 99 all give 0; the analog level acts in
        // steps of 100.
        SCALED = (short) ( (VOL / 100) * Functions.ToSignedInteger( -( 40 ) ) ) ; 
        __context__.SourceCodeLine = 340;
        // This traced value is computed in one expression with ToInteger instead of from SCALED,
        // and it is used only for tracing, before RANGE is added.
        Trace( "scaled: {0:d}", (short)( VOL / 100 * Functions.ToInteger( -( 40 ) ) / 655 )) ; 
        __context__.SourceCodeLine = 341;
        DECIBELS = (short) ( SCALED / 655 ) ; 
        __context__.SourceCodeLine = 342;
        // The cast lets MakeString write straight into the string output for this channel.
        MakeString ( (CrestronString)VOLUME__DOLLAR___FB [ CH ] , "-{0:d2} dB", (short)( DECIBELS + RANGE .Value ) ) ; 
        __context__.SourceCodeLine = 344;
        Trace( "scaling volume to {0:d} (range is {1:d})", (short)( DECIBELS + RANGE .Value), (short)RANGE .Value) ; 
        __context__.SourceCodeLine = 345;
        MakeString ( TX__DOLLAR__ , "VOL CH{0:d} {1:d2}", (short)CH , (short)( DECIBELS + RANGE .Value ) ) ; 
        __context__.SourceCodeLine = 346;
        SENDCOMMAND (  __context__ , TX__DOLLAR__) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __eventArgs__ ); }
    return this;
    
}

/// <summary>
/// Handles data from the amplifier. The socket buffer is copied into RX$ and cleared, so the next
/// datagram starts empty. Each carriage-return-terminated line is then taken off the front of RX$
/// and split. Text after the last carriage return stays in RX$, which is local, so it is discarded
/// when the handler returns.
/// </summary>
object KDA_OnSocketReceive_9 ( Object __Info__ )

    { 
    Crestron.Logos.SplusObjects.SocketEventInfo __SocketInfo__ = (Crestron.Logos.SplusObjects.SocketEventInfo)__Info__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SocketInfo__ );
        
        ushort CH = 0;
        
        ushort I = 0;
        
        CrestronString RX__DOLLAR__;
        RX__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1024, this );
        
        CrestronString BUFFER__DOLLAR__;
        BUFFER__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 512, this );
        
        CrestronString CMD__DOLLAR__;
        // Five characters hold the longest command word with its trailing space, "MUTE ".
        CMD__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 5, this );
        
        CrestronString PARAM__DOLLAR__;
        PARAM__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 353;
        RX__DOLLAR__  .UpdateValue ( KDA . SocketRxBuf  ) ; 
        __context__.SourceCodeLine = 354;
        Functions.ClearBuffer (  KDA.SocketRxBuf  ) ; 
        
        __context__.SourceCodeLine = 356;
        // Only messages shorter than 256 characters are traced in full.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RX__DOLLAR__ ) < 256 ))  ) ) 
            { 
            __context__.SourceCodeLine = 357;
            Trace( "Rx: {0}", RX__DOLLAR__ ) ; 
            } 
        
        __context__.SourceCodeLine = 359;
        while ( Functions.TestForTrue  ( ( Functions.Find( "\r" , RX__DOLLAR__ ))  ) ) 
        { 
        // Remove returns the text up to and including the carriage return and deletes it from RX$,
        // so the loop ends once no terminator is left.
        BUFFER__DOLLAR__  .UpdateValue ( Functions.Remove( "\r" , RX__DOLLAR__ )  ) ; 
        
        __context__.SourceCodeLine = 361;
        // The line is split at spaces. The command word keeps its trailing space, Atoi reads the
        // next token as the channel number, and the rest minus its final carriage return is the
        // parameter. For "VOL 2 10" plus CR: CMD$ is "VOL ", CH is 2, BUFFER$ is "10" plus CR, and
        // PARAM$ is "10".
        CMD__DOLLAR__  .UpdateValue ( Functions.Remove( " " , BUFFER__DOLLAR__ )  ) ; 
        __context__.SourceCodeLine = 362;
        CH = (ushort) ( Functions.Atoi( Functions.Remove( " " , BUFFER__DOLLAR__ ) ) ) ; 
        __context__.SourceCodeLine = 363;
        PARAM__DOLLAR__  .UpdateValue ( Functions.Left( BUFFER__DOLLAR__  ,  (int) ( (Functions.Length( BUFFER__DOLLAR__ ) - 1) ) )  ) ; 
        
        __context__.SourceCodeLine = 365;
        ushort __FN_FORSTART_VAL__1 = (ushort) (1);
        ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( BUFFER__DOLLAR__ );
        int __FN_FORSTEP_VAL__1 = (int)1;  
        for (I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
            { 
            __context__.SourceCodeLine = 366;
            // Traces every remaining character with its code, including the carriage return, which
            // makes hidden characters in the parameter visible.
            Trace( "{0} ({1:d})", Functions.Chr (  (int) (Byte( BUFFER__DOLLAR__ , (int)( I ) )) ) , (ushort)Byte( BUFFER__DOLLAR__ , (int)( I ) )) ; 
            __context__.SourceCodeLine = 365;
            } 
        
        __context__.SourceCodeLine = 369;
        Trace( "Incoming command is {0}({1:d}), channel is {2:d} and param is {3}({4:d})", CMD__DOLLAR__ , (ushort)Functions.Length( CMD__DOLLAR__ ) , (ushort)CH , PARAM__DOLLAR__ , (ushort)Functions.Length( PARAM__DOLLAR__ )) ; 
        __context__.SourceCodeLine = 371;
        // The comparisons include the trailing space because CMD$ keeps the delimiter that Remove
        // took. A line can match at most one of the three, and other command words are skipped.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( CMD__DOLLAR__ == "INP ") )  ) ) 
            { 
            __context__.SourceCodeLine = 371;
            PARSEINPUT (  __context__ , (ushort)( CH ), PARAM__DOLLAR__) ; 
            }
        
        __context__.SourceCodeLine = 372;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( CMD__DOLLAR__ == "VOL ") )  ) ) 
            { 
            __context__.SourceCodeLine = 372;
            PARSEVOLUME (  __context__ , (ushort)( CH ), PARAM__DOLLAR__) ; 
            }
        
        __context__.SourceCodeLine = 373;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( CMD__DOLLAR__ == "MUTE ") )  ) ) 
            { 
            __context__.SourceCodeLine = 373;
            PARSEMUTE (  __context__ , (ushort)( CH ), PARAM__DOLLAR__) ; 
            }
        
        } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SocketInfo__ ); }
    return this;
    
}

/// <summary>
/// Runs at start-up and fills INPUTS$[1..12] with the device's input names. The position of each
/// name is the source number used on CHANNEL and reported on CHANNEL_FB. The longest name,
/// "UNBAL12", fits in the 8-character entries.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    __context__.SourceCodeLine = 383;
    INPUTS__DOLLAR__ [1]  .UpdateValue ( "UNBAL1"  ) ; 
    __context__.SourceCodeLine = 384;
    INPUTS__DOLLAR__ [2]  .UpdateValue ( "UNBAL2"  ) ; 
    __context__.SourceCodeLine = 385;
    INPUTS__DOLLAR__ [3]  .UpdateValue ( "UNBAL3"  ) ; 
    __context__.SourceCodeLine = 386;
    INPUTS__DOLLAR__ [4]  .UpdateValue ( "UNBAL4"  ) ; 
    __context__.SourceCodeLine = 387;
    INPUTS__DOLLAR__ [5]  .UpdateValue ( "UNBAL12"  ) ; 
    __context__.SourceCodeLine = 388;
    INPUTS__DOLLAR__ [6]  .UpdateValue ( "UNBAL34"  ) ; 
    __context__.SourceCodeLine = 389;
    INPUTS__DOLLAR__ [7]  .UpdateValue ( "BAL1"  ) ; 
    __context__.SourceCodeLine = 390;
    INPUTS__DOLLAR__ [8]  .UpdateValue ( "BAL2"  ) ; 
    __context__.SourceCodeLine = 391;
    INPUTS__DOLLAR__ [9]  .UpdateValue ( "BAL3"  ) ; 
    __context__.SourceCodeLine = 392;
    INPUTS__DOLLAR__ [10]  .UpdateValue ( "BAL4"  ) ; 
    __context__.SourceCodeLine = 393;
    INPUTS__DOLLAR__ [11]  .UpdateValue ( "BAL12"  ) ; 
    __context__.SourceCodeLine = 394;
    INPUTS__DOLLAR__ [12]  .UpdateValue ( "BAL34"  ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    

/// <summary>
/// Builds every signal, registers it under its position constant and attaches the event handlers.
/// Arrays are 1-based: element i+1 gets position base + i.
/// </summary>
public override void LogosSplusInitialize()
{
    // A socket info object supplies the host-name resolution setting, which is copied into
    // InitialParametersClass before the UDP socket is created.
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Thirteen entries, so source numbers 1 to 12 can be used directly as indices.
    INPUTS__DOLLAR__  = new CrestronString[ 13 ];
    for( uint i = 0; i < 13; i++ )
        INPUTS__DOLLAR__[i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 8, this );
    
    // The 1024-character socket buffer matches the size of RX$ in KDA_OnSocketReceive_9.
    KDA = new Crestron.Logos.SplusObjects.SplusUdpSocket( 1024, this );
    ENABLE = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE__DigitalInput__, this );
    m_DigitalInputList.Add( ENABLE__DigitalInput__, ENABLE );
    
    REFRESH = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESH__DigitalInput__, REFRESH );
    
    LED_FLASH = new Crestron.Logos.SplusObjects.DigitalInput( LED_FLASH__DigitalInput__, this );
    m_DigitalInputList.Add( LED_FLASH__DigitalInput__, LED_FLASH );
    
    MUTE = new InOutArray<DigitalInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        // The second argument passes the array's base position, which all four elements share.
        MUTE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE__DigitalInput__ + i, MUTE__DigitalInput__, this );
        m_DigitalInputList.Add( MUTE__DigitalInput__ + i, MUTE[i+1] );
    }
    
    ENABLED = new Crestron.Logos.SplusObjects.DigitalOutput( ENABLED__DigitalOutput__, this );
    m_DigitalOutputList.Add( ENABLED__DigitalOutput__, ENABLED );
    
    REFRESHING = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESHING__DigitalOutput__, this );
    m_DigitalOutputList.Add( REFRESHING__DigitalOutput__, REFRESHING );
    
    LED_FLASH_FB = new Crestron.Logos.SplusObjects.DigitalOutput( LED_FLASH_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( LED_FLASH_FB__DigitalOutput__, LED_FLASH_FB );
    
    MUTE_FB = new InOutArray<DigitalOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        MUTE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MUTE_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( MUTE_FB__DigitalOutput__ + i, MUTE_FB[i+1] );
    }
    
    CHANNEL = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        CHANNEL[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( CHANNEL__AnalogSerialInput__ + i, CHANNEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CHANNEL__AnalogSerialInput__ + i, CHANNEL[i+1] );
    }
    
    VOLUME = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( VOLUME__AnalogSerialInput__ + i, VOLUME__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VOLUME__AnalogSerialInput__ + i, VOLUME[i+1] );
    }
    
    CHANNEL_FB = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        CHANNEL_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CHANNEL_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( CHANNEL_FB__AnalogSerialOutput__ + i, CHANNEL_FB[i+1] );
    }
    
    VOLUME_FB = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        VOLUME_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( VOLUME_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( VOLUME_FB__AnalogSerialOutput__ + i, VOLUME_FB[i+1] );
    }
    
    VOLUME__DOLLAR___FB = new InOutArray<StringOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        VOLUME__DOLLAR___FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( VOLUME__DOLLAR___FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( VOLUME__DOLLAR___FB__AnalogSerialOutput__ + i, VOLUME__DOLLAR___FB[i+1] );
    }
    
    PORT = new Crestron.Logos.SplusObjects.UShortParameter( PORT__Parameter__, this );
    m_ParameterList.Add( PORT__Parameter__, PORT );
    RANGE = new Crestron.Logos.SplusObjects.UShortParameter( RANGE__Parameter__, this );
    m_ParameterList.Add( RANGE__Parameter__, RANGE );
    IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
    m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
    
    ENABLE.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ENABLE_OnPush_0, false ) );
    ENABLE.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ENABLE_OnRelease_1, false ) );
    REFRESH.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( REFRESH_OnPush_2, false ) );
    LED_FLASH.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( LED_FLASH_OnPush_3, false ) );
    LED_FLASH.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( LED_FLASH_OnRelease_4, false ) );
    // One handler serves all four elements of each array and finds the element that changed with
    // GetLastModifiedArrayIndex.
    for( uint i = 0; i < 4; i++ )
        MUTE[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( MUTE_OnPush_5, false ) );
    
    for( uint i = 0; i < 4; i++ )
        MUTE[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( MUTE_OnRelease_6, false ) );
    
    for( uint i = 0; i < 4; i++ )
        CHANNEL[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CHANNEL_OnChange_7, false ) );
    
    for( uint i = 0; i < 4; i++ )
        VOLUME[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( VOLUME_OnChange_8, false ) );
    
    KDA.OnSocketReceive.Add( new Crestron.Logos.SplusObjects.SocketHandlerWrapper( KDA_OnSocketReceive_9, false ) );
    // The NVRAM structure declares no fields but is still populated and assigned to NVRAM.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Nothing extra is initialized here; all signal wiring happens in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding to SplusObject unchanged.
/// </summary>
public UserModuleClass_DRABEVO ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Structure for the module's non-volatile storage; it declares no fields.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
};

/// <summary>
/// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of bool. Close hides the base method
/// and only forwards to it.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() { }
    public new void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
};
/// <summary>
/// Wraps CMutex the same way: WaitForMutex returns 1 or 0, while Close and ReleaseMutex forward to
/// the base.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() { }
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
};


}
}
