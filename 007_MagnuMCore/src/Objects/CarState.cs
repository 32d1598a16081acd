/*
 * Holds a car's boolean status flags and a way to report changes to them as one edit. The flags
 * are plain auto-properties that raise nothing on their own. Callers call BeginEdit to snapshot
 * the current flags into OldCarState, change the flags, then call EndEdit to raise StateChanged
 * once. Car subscribes to that event and forwards it.
 */
using System;
namespace MagnuM.Core.Objects
{
	public class CarState 
	{

		public CarState ()
		{
			ClearState ();
		}
		public event Action<CarState> StateChanged;
		public CarState OldCarState{ get; private set;}
		/// <summary>
		/// Resets every flag to false without raising StateChanged and without touching
		/// OldCarState. A new flag must be added here, in Clone and in ToString together.
		/// </summary>
		public void ClearState(){
			Force = false;
			Reforce = false;
			Service = false;
			Drive = false;
			Softforce = false;
			Turbo = false;
			Panic = false;
			Ahj = false;
			Lock = false;
			AkkumLow = false;
			AkkumOff = false;
			StartDrive = false;
			In_Door = false;
			In_Door2 = false;
			In_Hood = false;
			In_Bag = false;
			In_Ign = false;
			In_Ahj = false;
			Out_Lights = false;
			Out_Door = false;
			Out_Tormoz = false;
			Out_Disable = false;
			Out_Enable = false;
			Out_OpenBag = false;
			Out_InLignt = false;
			Out_Komfort = false;
			Out_Dop1 = false;
			Out_Dop2 = false;
			Out_Dop3 = false;
		}

		/// <summary>
		/// Copies only the flags. The copy has no OldCarState and no StateChanged subscribers, so
		/// snapshots do not chain.
		/// </summary>
		public CarState Clone(){
			return new CarState {
				Force = Force,
				Reforce = Reforce,
				Service = Service,
				Drive = Drive,
				Softforce = Softforce,
				Turbo = Turbo,
				Panic = Panic,
				Ahj = Ahj,
				Lock = Lock,
				AkkumLow = AkkumLow,
				AkkumOff = AkkumOff,
				StartDrive = StartDrive,
				In_Door = In_Door,
				In_Door2 = In_Door2,
				In_Hood = In_Hood,
				In_Bag = In_Bag,
				In_Ign = In_Ign,
				In_Ahj = In_Ahj,
				Out_Lights = Out_Lights,
				Out_Door = Out_Door,
				Out_Tormoz = Out_Tormoz,
				Out_Disable = Out_Disable,
				Out_Enable = Out_Enable,
				Out_OpenBag = Out_OpenBag,
				Out_InLignt = Out_InLignt,
				Out_Komfort = Out_Komfort,
				Out_Dop1 = Out_Dop1,
				Out_Dop2 = Out_Dop2,
				Out_Dop3 = Out_Dop3 
			};
		}
		/// <summary>
		/// Must come before the flag changes for OldCarState to hold the earlier values. EndEdit
		/// does not check for it and fires even when nothing changed.
		/// </summary>
		public void BeginEdit(){
			OldCarState = Clone ();
		}
		public void EndEdit(){
			DoStateChanged ();
		}
		public bool Force {
			get;
			set;
		}
		public bool Reforce {
			get;
			set;
		}
		public bool Service {
			get ;
			set;
		}
		public bool Drive {
			get;
			set;
		}
		public bool Softforce {
			get;
			set;
		}
		public bool Turbo {
			get;
			set;
		}
		public bool Panic {
			get;
			set;
		}
		public bool Ahj{ get; set;}
		public bool Lock { get; set;}
		public bool AkkumLow { get; set;}
		public bool AkkumOff { get; set;}
		public bool StartDrive { get; set;}
		public bool In_Door { get; set;}
		public bool In_Door2 { get; set;}
		public bool In_Hood { get; set;}
		public bool In_Bag { get; set;}
		public bool In_Ign { get; set;}
		public bool In_Ahj { get; set;}
		public bool Out_Lights { get; set;}
		public bool Out_Door { get; set;}
		public bool Out_Tormoz { get; set;}
		public bool Out_Disable { get; set;}
		public bool Out_Enable { get; set;}
		public bool Out_OpenBag { get; set;}
		public bool Out_InLignt { get; set;}
		public bool Out_Komfort { get; set;}
		public bool Out_Dop1 { get; set;}
		public bool Out_Dop2 { get; set;}
		public bool Out_Dop3{ get; set;}

		/// <summary>
		/// Raises StateChanged only when it has subscribers; EndEdit is its only caller.
		/// </summary>
		void DoStateChanged(){
			if (StateChanged != null) {
				StateChanged (this);
			}
		}

		public override string ToString ()
		{
			// OldCarState is formatted through its own ToString; a snapshot's OldCarState is null
			// and prints as empty.
			return string.Format ("[CarState: OldCarState={0}, Force={1}, Reforce={2}, Service={3}, Drive={4}, Softforce={5}, Turbo={6}, Panic={7}, Ahj={8}, Lock={9}, AkkumLow={10}, AkkumOff={11}, StartDrive={12}, In_Door={13}, In_Door2={14}, In_Hood={15}, In_Bag={16}, In_Ign={17}, In_Ahj={18}, Out_Lights={19}, Out_Door={20}, Out_Tormoz={21}, Out_Disable={22}, Out_Enable={23}, Out_OpenBag={24}, Out_InLignt={25}, Out_Komfort={26}, Out_Dop1={27}, Out_Dop2={28}, Out_Dop3={29}]", OldCarState, Force, Reforce, Service, Drive, Softforce, Turbo, Panic, Ahj, Lock, AkkumLow, AkkumOff, StartDrive, In_Door, In_Door2, In_Hood, In_Bag, In_Ign, In_Ahj, Out_Lights, Out_Door, Out_Tormoz, Out_Disable, Out_Enable, Out_OpenBag, Out_InLignt, Out_Komfort, Out_Dop1, Out_Dop2, Out_Dop3);
		}

	}
}
