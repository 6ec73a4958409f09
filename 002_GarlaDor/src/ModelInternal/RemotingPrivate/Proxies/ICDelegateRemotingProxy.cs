/*
 * Forwards each ICDelegate call across a remote connection and copies the remote side's answer
 * back into the caller's arguments. Every method opens a command connection from the base proxy
 * and writes a request header carrying ObjectId, the method's member token and its signature. It
 * then writes each argument in parameter order, each one preceded by a format marker. After Flush
 * sends the request, the method reads a response header that overwrites its member token field,
 * reads the int result, and reads back each ref argument in the order it was written. The token
 * fields are the only proxy state these methods change, and each method touches only its own
 * token.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Command kind passed to NewCommand by every method here, so every call in this file is
		/// sent as the same kind of member invocation. Only the member token and signature in the
		/// request header tell the remote side which method is meant.
		/// </summary>
		private const CommandType InvokeCommandType = (CommandType)3;
		/// <summary>
		/// Marker written before any argument sent with SerializeObject, such as the picker and
		/// highlighter arguments and the List arguments. The read-back of those arguments uses
		/// DeserializeAny with no explicit marker check in this file.
		/// </summary>
		private const FormatSpecifier ObjectFormat = (FormatSpecifier)1;
		/// <summary>
		/// Marker written before by-value primitives (Int32 and Double) sent with
		/// SerializeUnmanaged. None of the arguments tagged with this marker are read back from the
		/// response.
		/// </summary>
		private const FormatSpecifier UnmanagedFormat = (FormatSpecifier)2;
		/// <summary>
		/// Marker written before a struct sent through SimpleStructSerializer. On the way back,
		/// DeserializeSpecialExpected demands this same marker before the struct is decoded, so
		/// both directions must agree on it.
		/// </summary>
		private const FormatSpecifier StructFormat = (FormatSpecifier)6;

		/// <summary>
		/// Per-method member tokens, numbered to match the methods in declaration order:
		/// ExportUIObjectHighlight uses 0001 and ExportCreateBoltGroup uses 0011. Each method sends
		/// its token in the request header and then replaces it with the value from the response
		/// header, so a later call sends whatever the previous response returned. Two calls to the
		/// same method on one proxy at once would both write the same field.
		/// </summary>
		private Int32 _memberToken0001;
		private Int32 _memberToken0002;
		private Int32 _memberToken0003;
		private Int32 _memberToken0004;
		private Int32 _memberToken0005;
		private Int32 _memberToken0006;
		private Int32 _memberToken0007;
		private Int32 _memberToken0008;
		private Int32 _memberToken0009;
		private Int32 _memberToken0010;
		private Int32 _memberToken0011;
		private Int32 _memberToken0012;
		private Int32 _memberToken0013;
		private Int32 _memberToken0014;
		private Int32 _memberToken0015;
		private Int32 _memberToken0016;
		private Int32 _memberToken0017;
		private Int32 _memberToken0018;
		private Int32 _memberToken0019;
		private Int32 _memberToken0020;
		private Int32 _memberToken0021;
		private Int32 _memberToken0022;
		private Int32 _memberToken0023;
		private Int32 _memberToken0024;
		private Int32 _memberToken0025;
		private Int32 _memberToken0026;
		private Int32 _memberToken0027;
		private Int32 _memberToken0028;
		private Int32 _memberToken0029;
		private Int32 _memberToken0030;
		private Int32 _memberToken0031;
		private Int32 _memberToken0032;
		private Int32 _memberToken0033;
		private Int32 _memberToken0034;
		private Int32 _memberToken0035;
		private Int32 _memberToken0036;
		private Int32 _memberToken0037;
		private Int32 _memberToken0038;
		private Int32 _memberToken0039;
		private Int32 _memberToken0040;
		private Int32 _memberToken0041;
		private Int32 _memberToken0042;
		private Int32 _memberToken0043;
		private Int32 _memberToken0044;
		private Int32 _memberToken0045;
		private Int32 _memberToken0046;
		private Int32 _memberToken0047;
		private Int32 _memberToken0048;
		private Int32 _memberToken0049;
		private Int32 _memberToken0050;
		private Int32 _memberToken0051;
		private Int32 _memberToken0052;
		private Int32 _memberToken0053;
		private Int32 _memberToken0054;
		private Int32 _memberToken0055;
		private Int32 _memberToken0056;
		private Int32 _memberToken0057;
		private Int32 _memberToken0058;
		private Int32 _memberToken0059;
		private Int32 _memberToken0060;
		private Int32 _memberToken0061;
		private Int32 _memberToken0062;
		private Int32 _memberToken0063;
		private Int32 _memberToken0064;
		private Int32 _memberToken0065;
		private Int32 _memberToken0066;
		private Int32 _memberToken0067;
		private Int32 _memberToken0068;
		private Int32 _memberToken0069;
		private Int32 _memberToken0070;
		private Int32 _memberToken0071;
		private Int32 _memberToken0072;
		private Int32 _memberToken0073;
		private Int32 _memberToken0074;
		private Int32 _memberToken0075;
		private Int32 _memberToken0076;
		private Int32 _memberToken0077;
		private Int32 _memberToken0078;
		private Int32 _memberToken0079;
		private Int32 _memberToken0080;
		private Int32 _memberToken0081;
		private Int32 _memberToken0082;
		private Int32 _memberToken0083;
		private Int32 _memberToken0084;
		private Int32 _memberToken0085;
		private Int32 _memberToken0086;
		private Int32 _memberToken0087;
		private Int32 _memberToken0088;
		private Int32 _memberToken0089;
		private Int32 _memberToken0090;
		private Int32 _memberToken0091;
		private Int32 _memberToken0092;
		private Int32 _memberToken0093;
		private Int32 _memberToken0094;
		private Int32 _memberToken0095;
		private Int32 _memberToken0096;
		private Int32 _memberToken0097;
		private Int32 _memberToken0098;
		private Int32 _memberToken0099;
		private Int32 _memberToken0100;
		private Int32 _memberToken0101;
		private Int32 _memberToken0102;
		private Int32 _memberToken0103;
		private Int32 _memberToken0104;
		private Int32 _memberToken0105;
		private Int32 _memberToken0106;
		private Int32 _memberToken0107;
		private Int32 _memberToken0108;
		private Int32 _memberToken0109;
		private Int32 _memberToken0110;
		private Int32 _memberToken0111;
		private Int32 _memberToken0112;
		private Int32 _memberToken0113;
		private Int32 _memberToken0114;
		private Int32 _memberToken0115;
		private Int32 _memberToken0116;
		private Int32 _memberToken0117;
		private Int32 _memberToken0118;
		private Int32 _memberToken0119;
		private Int32 _memberToken0120;
		private Int32 _memberToken0121;
		private Int32 _memberToken0122;
		private Int32 _memberToken0123;
		private Int32 _memberToken0124;
		private Int32 _memberToken0125;
		private Int32 _memberToken0126;
		private Int32 _memberToken0127;
		private Int32 _memberToken0128;
		private Int32 _memberToken0129;
		private Int32 _memberToken0130;
		private Int32 _memberToken0131;
		private Int32 _memberToken0132;
		private Int32 _memberToken0133;
		private Int32 _memberToken0134;
		private Int32 _memberToken0135;
		private Int32 _memberToken0136;
		private Int32 _memberToken0137;
		private Int32 _memberToken0138;
		private Int32 _memberToken0139;
		private Int32 _memberToken0140;
		private Int32 _memberToken0141;
		private Int32 _memberToken0142;
		private Int32 _memberToken0143;
		private Int32 _memberToken0144;
		private Int32 _memberToken0145;
		private Int32 _memberToken0146;
		private Int32 _memberToken0147;
		private Int32 _memberToken0148;
		private Int32 _memberToken0149;
		private Int32 _memberToken0150;
		private Int32 _memberToken0151;
		private Int32 _memberToken0152;
		private Int32 _memberToken0153;
		private Int32 _memberToken0154;
		private Int32 _memberToken0155;
		private Int32 _memberToken0156;
		private Int32 _memberToken0157;
		private Int32 _memberToken0158;
		private Int32 _memberToken0159;
		private Int32 _memberToken0160;
		private Int32 _memberToken0161;
		private Int32 _memberToken0162;
		private Int32 _memberToken0163;
		private Int32 _memberToken0164;
		private Int32 _memberToken0165;
		private Int32 _memberToken0166;
		private Int32 _memberToken0167;
		private Int32 _memberToken0168;
		private Int32 _memberToken0169;
		private Int32 _memberToken0170;
		private Int32 _memberToken0171;
		private Int32 _memberToken0172;
		private Int32 _memberToken0173;
		private Int32 _memberToken0174;
		private Int32 _memberToken0175;
		private Int32 _memberToken0176;
		private Int32 _memberToken0177;
		private Int32 _memberToken0178;
		private Int32 _memberToken0179;
		private Int32 _memberToken0180;
		private Int32 _memberToken0181;
		private Int32 _memberToken0182;
		private Int32 _memberToken0183;
		private Int32 _memberToken0184;
		private Int32 _memberToken0185;
		private Int32 _memberToken0186;
		private Int32 _memberToken0187;
		private Int32 _memberToken0188;
		private Int32 _memberToken0189;
		private Int32 _memberToken0190;
		private Int32 _memberToken0191;
		private Int32 _memberToken0192;
		private Int32 _memberToken0193;
		private Int32 _memberToken0194;
		private Int32 _memberToken0195;
		private Int32 _memberToken0196;
		private Int32 _memberToken0197;
		private Int32 _memberToken0198;
		private Int32 _memberToken0199;
		private Int32 _memberToken0200;
		private Int32 _memberToken0201;
		private Int32 _memberToken0202;
		private Int32 _memberToken0203;
		private Int32 _memberToken0204;
		private Int32 _memberToken0205;
		private Int32 _memberToken0206;
		private Int32 _memberToken0207;
		private Int32 _memberToken0208;
		private Int32 _memberToken0209;
		private Int32 _memberToken0210;
		private Int32 _memberToken0211;
		private Int32 _memberToken0212;
		private Int32 _memberToken0213;
		private Int32 _memberToken0214;
		private Int32 _memberToken0215;
		private Int32 _memberToken0216;
		private Int32 _memberToken0217;
		private Int32 _memberToken0218;
		private Int32 _memberToken0219;
		private Int32 _memberToken0220;
		private Int32 _memberToken0221;
		private Int32 _memberToken0222;
		private Int32 _memberToken0223;
		private Int32 _memberToken0224;
		private Int32 _memberToken0225;
		private Int32 _memberToken0226;
		private Int32 _memberToken0227;
		private Int32 _memberToken0228;
		private Int32 _memberToken0229;
		private Int32 _memberToken0230;
		private Int32 _memberToken0231;
		private Int32 _memberToken0232;
		private Int32 _memberToken0233;
		private Int32 _memberToken0234;
		private Int32 _memberToken0235;
		private Int32 _memberToken0236;
		private Int32 _memberToken0237;
		private Int32 _memberToken0238;
		private Int32 _memberToken0239;
		private Int32 _memberToken0240;
		private Int32 _memberToken0241;
		private Int32 _memberToken0242;
		private Int32 _memberToken0243;
		private Int32 _memberToken0244;
		private Int32 _memberToken0245;
		private Int32 _memberToken0246;
		private Int32 _memberToken0247;
		private Int32 _memberToken0248;
		private Int32 _memberToken0249;
		private Int32 _memberToken0250;
		private Int32 _memberToken0251;
		private Int32 _memberToken0252;
		private Int32 _memberToken0253;
		private Int32 _memberToken0254;
		private Int32 _memberToken0255;
		private Int32 _memberToken0256;
		private Int32 _memberToken0257;
		private Int32 _memberToken0258;
		private Int32 _memberToken0259;
		private Int32 _memberToken0260;
		private Int32 _memberToken0261;
		private Int32 _memberToken0262;
		private Int32 _memberToken0263;
		private Int32 _memberToken0264;
		private Int32 _memberToken0265;
		private Int32 _memberToken0266;
		private Int32 _memberToken0267;
		private Int32 _memberToken0268;
		private Int32 _memberToken0269;
		private Int32 _memberToken0270;
		private Int32 _memberToken0271;
		private Int32 _memberToken0272;
		private Int32 _memberToken0273;
		private Int32 _memberToken0274;
		private Int32 _memberToken0275;
		private Int32 _memberToken0276;
		private Int32 _memberToken0277;
		private Int32 _memberToken0278;
		private Int32 _memberToken0279;
		private Int32 _memberToken0280;
		private Int32 _memberToken0281;
		private Int32 _memberToken0282;
		private Int32 _memberToken0283;
		private Int32 _memberToken0284;
		private Int32 _memberToken0285;
		private Int32 _memberToken0286;
		private Int32 _memberToken0287;
		private Int32 _memberToken0288;
		private Int32 _memberToken0289;
		private Int32 _memberToken0290;
		private Int32 _memberToken0291;
		private Int32 _memberToken0292;
		private Int32 _memberToken0293;
		private Int32 _memberToken0294;
		private Int32 _memberToken0295;
		private Int32 _memberToken0296;
		private Int32 _memberToken0297;
		private Int32 _memberToken0298;
		private Int32 _memberToken0299;
		private Int32 _memberToken0300;
		private Int32 _memberToken0301;
		private Int32 _memberToken0302;
		private Int32 _memberToken0303;
		private Int32 _memberToken0304;
		private Int32 _memberToken0305;
		private Int32 _memberToken0306;
		private Int32 _memberToken0307;
		private Int32 _memberToken0308;
		private Int32 _memberToken0309;
		private Int32 _memberToken0310;
		private Int32 _memberToken0311;
		private Int32 _memberToken0312;
		private Int32 _memberToken0313;
		private Int32 _memberToken0314;
		private Int32 _memberToken0315;
		private Int32 _memberToken0316;
		private Int32 _memberToken0317;
		private Int32 _memberToken0318;
		private Int32 _memberToken0319;
		private Int32 _memberToken0320;
		private Int32 _memberToken0321;
		private Int32 _memberToken0322;
		private Int32 _memberToken0323;
		private Int32 _memberToken0324;
		private Int32 _memberToken0325;
		private Int32 _memberToken0326;
		private Int32 _memberToken0327;
		private Int32 _memberToken0328;
		private Int32 _memberToken0329;
		private Int32 _memberToken0330;
		private Int32 _memberToken0331;
		private Int32 _memberToken0332;
		private Int32 _memberToken0333;
		private Int32 _memberToken0334;
		private Int32 _memberToken0335;
		private Int32 _memberToken0336;
		private Int32 _memberToken0337;
		private Int32 _memberToken0338;
		private Int32 _memberToken0339;
		private Int32 _memberToken0340;
		private Int32 _memberToken0341;
		private Int32 _memberToken0342;
		private Int32 _memberToken0343;
		private Int32 _memberToken0344;
		private Int32 _memberToken0345;
		private Int32 _memberToken0346;
		private Int32 _memberToken0347;
		private Int32 _memberToken0348;
		private Int32 _memberToken0349;
		private Int32 _memberToken0350;
		private Int32 _memberToken0351;
		private Int32 _memberToken0352;
		private Int32 _memberToken0353;
		private Int32 _memberToken0354;
		private Int32 _memberToken0355;
		private Int32 _memberToken0356;
		private Int32 _memberToken0357;
		private Int32 _memberToken0358;
		private Int32 _memberToken0359;
		private Int32 _memberToken0360;
		private Int32 _memberToken0361;
		private Int32 _memberToken0362;
		private Int32 _memberToken0363;
		private Int32 _memberToken0364;
		private Int32 _memberToken0365;
		private Int32 _memberToken0366;
		private Int32 _memberToken0367;
		private Int32 _memberToken0368;
		private Int32 _memberToken0369;
		private Int32 _memberToken0370;
		private Int32 _memberToken0371;
		private Int32 _memberToken0372;
		private Int32 _memberToken0373;
		private Int32 _memberToken0374;
		private Int32 _memberToken0375;
		private Int32 _memberToken0376;
		private Int32 _memberToken0377;
		private Int32 _memberToken0378;
		private Int32 _memberToken0379;
		private Int32 _memberToken0380;
		private Int32 _memberToken0381;
		private Int32 _memberToken0382;
		private Int32 _memberToken0383;
		private Int32 _memberToken0384;
		private Int32 _memberToken0385;
		private Int32 _memberToken0386;
		private Int32 _memberToken0387;
		private Int32 _memberToken0388;
		private Int32 _memberToken0389;
		private Int32 _memberToken0390;
		private Int32 _memberToken0391;
		private Int32 _memberToken0392;
		private Int32 _memberToken0393;
		private Int32 _memberToken0394;
		private Int32 _memberToken0395;
		private Int32 _memberToken0396;
		private Int32 _memberToken0397;
		private Int32 _memberToken0398;
		private Int32 _memberToken0399;
		private Int32 _memberToken0400;
		private Int32 _memberToken0401;
		private Int32 _memberToken0402;
		private Int32 _memberToken0403;
		private Int32 _memberToken0404;
		private Int32 _memberToken0405;
		private Int32 _memberToken0406;
		private Int32 _memberToken0407;
		private Int32 _memberToken0408;
		private Int32 _memberToken0409;
		private Int32 _memberToken0410;
		private Int32 _memberToken0411;
		private Int32 _memberToken0412;
		private Int32 _memberToken0413;
		private Int32 _memberToken0414;
		private Int32 _memberToken0415;
		private Int32 _memberToken0416;
		private Int32 _memberToken0417;
		private Int32 _memberToken0418;
		private Int32 _memberToken0419;
		private Int32 _memberToken0420;
		private Int32 _memberToken0421;
		private Int32 _memberToken0422;
		private Int32 _memberToken0423;
		private Int32 _memberToken0424;
		private Int32 _memberToken0425;
		private Int32 _memberToken0426;
		private Int32 _memberToken0427;
		private Int32 _memberToken0428;
		private Int32 _memberToken0429;
		private Int32 _memberToken0430;
		private Int32 _memberToken0431;
		private Int32 _memberToken0432;
		private Int32 _memberToken0433;
		private Int32 _memberToken0434;
		private Int32 _memberToken0435;
		private Int32 _memberToken0436;
		private Int32 _memberToken0437;
		private Int32 _memberToken0438;
		private Int32 _memberToken0439;
		private Int32 _memberToken0440;
		private Int32 _memberToken0441;
		private Int32 _memberToken0442;
		private Int32 _memberToken0443;
		private Int32 _memberToken0444;
		private Int32 _memberToken0445;
		private Int32 _memberToken0446;
		private Int32 _memberToken0447;
		private Int32 _memberToken0448;
		private Int32 _memberToken0449;
		private Int32 _memberToken0450;
		private Int32 _memberToken0451;
		private Int32 _memberToken0452;
		private Int32 _memberToken0453;
		private Int32 _memberToken0454;
		private Int32 _memberToken0455;
		private Int32 _memberToken0456;
		private Int32 _memberToken0457;
		private Int32 _memberToken0458;
		private Int32 _memberToken0459;
		private Int32 _memberToken0460;
		private Int32 _memberToken0461;
		private Int32 _memberToken0462;
		private Int32 _memberToken0463;
		private Int32 _memberToken0464;
		private Int32 _memberToken0465;
		private Int32 _memberToken0466;
		private Int32 _memberToken0467;
		private Int32 _memberToken0468;
		private Int32 _memberToken0469;
		private Int32 _memberToken0470;
		private Int32 _memberToken0471;
		private Int32 _memberToken0472;
		private Int32 _memberToken0473;
		private Int32 _memberToken0474;
		private Int32 _memberToken0475;
		private Int32 _memberToken0476;
		private Int32 _memberToken0477;
		private Int32 _memberToken0478;
		private Int32 _memberToken0479;
		private Int32 _memberToken0480;
		private Int32 _memberToken0481;
		private Int32 _memberToken0482;
		private Int32 _memberToken0483;
		private Int32 _memberToken0484;
		private Int32 _memberToken0485;
		private Int32 _memberToken0486;
		private Int32 _memberToken0487;
		private Int32 _memberToken0488;
		private Int32 _memberToken0489;
		private Int32 _memberToken0490;
		private Int32 _memberToken0491;
		private Int32 _memberToken0492;
		private Int32 _memberToken0493;
		private Int32 _memberToken0494;
		private Int32 _memberToken0495;
		private Int32 _memberToken0496;
		private Int32 _memberToken0497;
		private Int32 _memberToken0498;
		private Int32 _memberToken0499;
		private Int32 _memberToken0500;
		private Int32 _memberToken0501;
		private Int32 _memberToken0502;
		private Int32 _memberToken0503;
		private Int32 _memberToken0504;
		private Int32 _memberToken0505;
		private Int32 _memberToken0506;

		/// <summary>
		/// Passes the setup straight to RemotingProxy and adds no work of its own. ObjectId and
		/// NewCommand, which every method relies on, come from that base.
		/// </summary>
		public ICDelegateRemotingProxy(RemotingProxySetup setup)
			: base(setup)
		{
		}

		/// <summary>
		/// Sends the highlighter as an object-format argument and, because it is passed by ref,
		/// replaces the caller's value with the one decoded from the response. The returned int is
		/// the remote method's result, handed back unchanged.
		/// </summary>
		int ICDelegate.ExportUIObjectHighlight(ref dotUIModelObjectHighlighter_t arg0)
		{
			// The using block disposes the connection on every exit path, including an exception
			// thrown while writing or reading. The connection is therefore never reused across
			// calls.
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				// Writes the request header before any argument, because the remote side needs
				// ObjectId, the token and the signature to know which member the arguments that
				// follow belong to.
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0001, _signature0001);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = ObjectFormat;
				// SerializeControlData takes its value by ref, so the marker has to sit in a local
				// variable instead of being passed as a constant.
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<dotUIModelObjectHighlighter_t>(ref arg0);
				connection.Flush();
				// The out argument writes the token received in the response straight into the
				// field, so the next call to this method sends the updated value.
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0001);
				int __result;
				// The int result is read before any ref argument. That matches the order the
				// response is laid out in, so changing this order would misread every value after
				// it.
				connection.DeserializeAny<int>(out __result);
				// Assigning through out replaces the caller's highlighter instance. Any change the
				// remote side made reaches the caller only through this new value, not through the
				// old object. The second argument is null here and in every other DeserializeAny
				// read in this file.
				connection.DeserializeAny<dotUIModelObjectHighlighter_t>(out arg0, null);
				return __result;
			}
		}

		/// <summary>
		/// Same round trip as ExportUIObjectHighlight, except the selector travels as a struct
		/// through SimpleStructSerializer instead of as an object.
		/// </summary>
		int ICDelegate.ExportUIObjectSelect(ref dotUIModelObjectSelector_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0002, _signature0002);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = StructFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				// The struct is passed with in, so the serializer reads the caller's value without
				// taking it by ref. The caller's copy changes only when it is deserialized after
				// the response arrives.
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0002);
				int __result;
				connection.DeserializeAny<int>(out __result);
				// Checks that the next marker in the response is StructFormat before decoding. If
				// the stream is positioned anywhere else, the struct is never read from the wrong
				// bytes.
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
				return __result;
			}
		}

		/// <summary>
		/// Writes and reads exactly the same sequence as ExportUIObjectsPick. Only the member token
		/// and signature in the header tell the two calls apart on the remote side.
		/// </summary>
		int ICDelegate.ExportUIObjectPick(ref dotUIPickerWrapper_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0003, _signature0003);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = ObjectFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<dotUIPickerWrapper_t>(ref arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0003);
				int __result;
				connection.DeserializeAny<int>(out __result);
				connection.DeserializeAny<dotUIPickerWrapper_t>(out arg0, null);
				return __result;
			}
		}

		/// <summary>
		/// Shares its wire layout with ExportUIObjectPick: one object-format picker goes out and is
		/// read back into the caller's ref argument. It differs only in using token 0004 and
		/// signature 0004.
		/// </summary>
		int ICDelegate.ExportUIObjectsPick(ref dotUIPickerWrapper_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0004, _signature0004);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = ObjectFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<dotUIPickerWrapper_t>(ref arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0004);
				int __result;
				connection.DeserializeAny<int>(out __result);
				connection.DeserializeAny<dotUIPickerWrapper_t>(out arg0, null);
				return __result;
			}
		}

		/// <summary>
		/// Struct round trip with the same steps as ExportUIObjectSelect, using token 0005 and
		/// signature 0005. The attacher is sent through SimpleStructSerializer and decoded back
		/// into the caller's variable.
		/// </summary>
		int ICDelegate.ExportTaskObjectAttach(ref dotTaskObjectAttacher_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0005, _signature0005);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = StructFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0005);
				int __result;
				connection.DeserializeAny<int>(out __result);
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
				return __result;
			}
		}

		/// <summary>
		/// First method here to mix formats. The part struct goes out as StructFormat, the contour
		/// point list as ObjectFormat, and both come back in that same order after the result.
		/// </summary>
		int ICDelegate.ExportCreatePart(ref dotPart_t arg0, ref List<dotContourPoint_t> arg1)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0006, _signature0006);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = StructFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
				// The spec local is reused for the second marker. Each marker write must sit
				// directly before its own argument, so the same variable is reassigned before
				// every SerializeControlData call.
				IRemoteConnection iRemoteConnection2 = connection;
				spec = ObjectFormat;
				iRemoteConnection2.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<List<dotContourPoint_t>>(ref arg1);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0006);
				int __result;
				connection.DeserializeAny<int>(out __result);
				// The response repeats the argument order: first the struct with its expected
				// marker, then the list. Swapping these two reads would make the marker check meet
				// the list's bytes and fail.
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
				// The caller's list reference is replaced by the decoded list, so code holding the
				// old list object does not see the remote side's changes.
				connection.DeserializeAny<List<dotContourPoint_t>>(out arg1, null);
				return __result;
			}
		}

		/// <summary>
		/// Single-struct round trip for the assembly, with the same write and read steps as
		/// ExportTaskObjectAttach but using token 0007 and signature 0007.
		/// </summary>
		int ICDelegate.ExportCreateAssembly(ref dotAssembly_t arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0007, _signature0007);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = StructFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0007);
				int __result;
				connection.DeserializeAny<int>(out __result);
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
				return __result;
			}
		}

		/// <summary>
		/// Sends three arguments but reads back only two. arg2 is a by-value Int32, so nothing
		/// comes back for it and the response ends after the nested list.
		/// </summary>
		int ICDelegate.ExportCreateLoftedPlate(ref dotPart_t arg0, ref List<List<dotPolycurvePoint_t>> arg1, Int32 arg2)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0008, _signature0008);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = StructFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg0);
				IRemoteConnection iRemoteConnection2 = connection;
				spec = ObjectFormat;
				iRemoteConnection2.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<List<List<dotPolycurvePoint_t>>>(ref arg1);
				// The third argument is a primitive, so it is tagged UnmanagedFormat and written
				// raw with SerializeUnmanaged instead of through the object or struct paths.
				IRemoteConnection iRemoteConnection3 = connection;
				spec = UnmanagedFormat;
				iRemoteConnection3.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeUnmanaged<Int32>(ref arg2);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0008);
				int __result;
				connection.DeserializeAny<int>(out __result);
				// Reads back the part and then the nested polycurve list. This follows the request
				// order with the by-value arg2 left out, because only ref arguments appear in the
				// response.
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg0);
				connection.DeserializeAny<List<List<dotPolycurvePoint_t>>>(out arg1, null);
				return __result;
			}
		}

		/// <summary>
		/// Sends only the nested polycurve list and reads it back into the caller's ref argument.
		/// It has the same object-format layout as the picker calls, with token 0009 and signature
		/// 0009.
		/// </summary>
		int ICDelegate.ExportValidateLoftedPlate(ref List<List<dotPolycurvePoint_t>> arg0)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0009, _signature0009);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = ObjectFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<List<List<dotPolycurvePoint_t>>>(ref arg0);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0009);
				int __result;
				connection.DeserializeAny<int>(out __result);
				connection.DeserializeAny<List<List<dotPolycurvePoint_t>>>(out arg0, null);
				return __result;
			}
		}

		/// <summary>
		/// Both inputs are by-value Int32, so the request carries two UnmanagedFormat-tagged
		/// values. The response holds nothing after the header but the int result.
		/// </summary>
		int ICDelegate.ExportCompareObjects(Int32 arg0, Int32 arg1)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0010, _signature0010);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = UnmanagedFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeUnmanaged<Int32>(ref arg0);
				IRemoteConnection iRemoteConnection2 = connection;
				spec = UnmanagedFormat;
				iRemoteConnection2.SerializeControlData<FormatSpecifier>(ref spec);
				// Each primitive gets its own marker, even when two in a row share a format. For
				// example, arg0 and arg1 are written as marker, value, marker, value.
				connection.SerializeUnmanaged<Int32>(ref arg1);
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0010);
				int __result;
				// No ref arguments exist here, so reading the result is the last step and the
				// method returns straight away.
				connection.DeserializeAny<int>(out __result);
				return __result;
			}
		}

		/// <summary>
		/// Longest argument list in this file. The request carries arg0 and arg1 as
		/// UnmanagedFormat, arg2 as StructFormat, and arg3 and arg4 as ObjectFormat, in that order.
		/// The response carries the result, then arg2, arg3 and arg4, while the two Doubles are not
		/// read back.
		/// </summary>
		int ICDelegate.ExportCreateBoltGroup(Double arg0, Double arg1, ref dotBoltGroup_t arg2, ref List<Double> arg3, ref List<Double> arg4)
		{
			using (IRemoteConnection connection = NewCommand(InvokeCommandType))
			{
				InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0011, _signature0011);
				IRemoteConnection iRemoteConnection = connection;
				FormatSpecifier spec = UnmanagedFormat;
				iRemoteConnection.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeUnmanaged<Double>(ref arg0);
				IRemoteConnection iRemoteConnection2 = connection;
				spec = UnmanagedFormat;
				iRemoteConnection2.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeUnmanaged<Double>(ref arg1);
				// Switching from primitives to the bolt group struct means the marker changes to
				// StructFormat. The struct then goes through SimpleStructSerializer instead of
				// SerializeUnmanaged.
				IRemoteConnection iRemoteConnection3 = connection;
				spec = StructFormat;
				iRemoteConnection3.SerializeControlData<FormatSpecifier>(ref spec);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in arg2);
				IRemoteConnection iRemoteConnection4 = connection;
				spec = ObjectFormat;
				iRemoteConnection4.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<List<Double>>(ref arg3);
				IRemoteConnection iRemoteConnection5 = connection;
				spec = ObjectFormat;
				iRemoteConnection5.SerializeControlData<FormatSpecifier>(ref spec);
				connection.SerializeObject<List<Double>>(ref arg4);
				// Nothing reaches the remote side as a complete request until Flush. Every
				// argument must be written before this call, because reading the response header
				// starts right after it.
				connection.Flush();
				InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0011);
				int __result;
				connection.DeserializeAny<int>(out __result);
				// Response reads skip the two Doubles and start with the struct. Its marker is
				// checked first, and then the two lists are read in parameter order.
				connection.DeserializeSpecialExpected<FormatSpecifier>(StructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out arg2);
				connection.DeserializeAny<List<Double>>(out arg3, null);
				// arg4 is the last value in the response. Once it is read, the connection is
				// disposed by the using block as the method returns the result.
				connection.DeserializeAny<List<Double>>(out arg4, null);
				return __result;
			}
		}
	}
}
