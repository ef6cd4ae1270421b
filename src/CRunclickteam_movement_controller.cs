/*
 * Lets events drive objects that use extension movements. The set-object actions choose one object
 * into currentObject. Each property action then checks that selection against one movement module
 * name and forwards a value to that object's movement through ho.callMovement, using a numeric
 * code for the property. Expressions read values back the same way: they take a fixed value, or 0
 * for the selection, or they count objects by module name. A few expressions compute distances and
 * angles in degrees, with 0 pointing right and Y pointing up. The shared selection must be set
 * before any property action has an effect, because without it getCurrentObject returns null and
 * the action does nothing.
 */
using RuntimeXNA.Objects;
using RuntimeXNA.Actions;
using RuntimeXNA.OI;
using RuntimeXNA.Movements;
using RuntimeXNA.Expressions;
using RuntimeXNA.Params;

namespace RuntimeXNA.Extensions
{
	/// <summary>
	/// Inherits ho and rh, which it uses to walk the objects, call movements and read parameters.
	/// The runtime reaches this class only through action and expression, each called with an
	/// index.
	/// </summary>
	class CRunclickteam_movement_controller : CRunExtension
	{
		/// <summary>
		/// Codes sent to a circular movement as the second argument of ho.callMovement, together
		/// with the value taken from the action. ONCOMPLETION is given a mode of 0 to 3 by four
		/// separate actions rather than by a parameter.
		/// </summary>
		private const int SET_CIRCLE_CENTRE_X			=3345;	
		private const int SET_CIRCLE_CENTRE_Y			=3346;	
		private const int SET_CIRCLE_ANGSPEED			=3347;	
		private const int SET_CIRCLE_CURRENTANGLE		=3348;	
		private const int SET_CIRCLE_RADIUS			=3349;	
		private const int SET_CIRCLE_SPIRALVEL			=3350;	
		private const int SET_CIRCLE_MINRADIUS			=3351;	
		private const int SET_CIRCLE_MAXRADIUS			=3352;	
		private const int SET_CIRCLE_ONCOMPLETION		=3353;	

		/// <summary>
		/// Read codes for the circular movement. Expressions send them with a value of 0 and cast
		/// the double result to int, so a reading of 12.9 comes back as 12.
		/// </summary>
		private const int GET_CIRCLE_CENTRE_X			=3354;	
		private const int GET_CIRCLE_CENTRE_Y			=3355;	
		private const int GET_CIRCLE_ANGSPEED			=3356;	
		private const int GET_CIRCLE_CURRENTANGLE		=3357;	
		private const int GET_CIRCLE_RADIUS			=3358;	
		private const int GET_CIRCLE_SPIRALVEL			=3359;	
		private const int GET_CIRCLE_MINRADIUS			=3360;	
		private const int GET_CIRCLE_MAXRADIUS			=3361;	

		/// <summary>
		/// Codes for the regular polygon movement, each sent with the action's first expression
		/// parameter.
		/// </summary>
		private const int SET_REGPOLY_CENTRE_X			=3445;	
		private const int SET_REGPOLY_CENTRE_Y			=3446;	
		private const int SET_REGPOLY_NUMSIDES			=3447;	
		private const int SET_REGPOLY_RADIUS			=3448;	
		private const int SET_REGPOLY_ROTATION_ANGLE	=3449;	
		private const int SET_REGPOLY_VELOCITY			=3450;	

		/// <summary>
		/// Read codes for the polygon movement, returned by expressions as truncated ints.
		/// </summary>
		private const int GET_REGPOLY_CENTRE_X			=3451;	
		private const int GET_REGPOLY_CENTRE_Y			=3452;	
		private const int GET_REGPOLY_NUMSIDES			=3453;	
		private const int GET_REGPOLY_RADIUS			=3454;	
		private const int GET_REGPOLY_ROTATION_ANGLE	=3455;	
		private const int GET_REGPOLY_VELOCITY			=3456;	

		/// <summary>
		/// Codes for the sine wave movement, each sent with the action's first expression
		/// parameter.
		/// </summary>
		private const int SET_SINEWAVE_SPEED			=3545;	
		private const int SET_SINEWAVE_STARTX			=3546;	
		private const int SET_SINEWAVE_STARTY			=3547;	
		private const int SET_SINEWAVE_FINALX			=3548;	
		private const int SET_SINEWAVE_FINALY			=3549;	
		private const int SET_SINEWAVE_AMPLITUDE		=3550;	
		private const int SET_SINEWAVE_ANGVEL			=3551;	
		private const int SET_SINEWAVE_STARTANG			=3552;	
		private const int SET_SINEWAVE_CURRENTANGLE		=3553;	

		/// <summary>
		/// Read codes for the sine wave movement, returned as truncated ints.
		/// </summary>
		private const int GET_SINEWAVE_SPEED			=3554;	
		private const int GET_SINEWAVE_STARTX			=3555;	
		private const int GET_SINEWAVE_STARTY			=3556;	
		private const int GET_SINEWAVE_FINALX			=3557;	
		private const int GET_SINEWAVE_FINALY			=3558;	
		private const int GET_SINEWAVE_AMPLITUDE		=3559;	
		private const int GET_SINEWAVE_ANGVEL			=3560;	
		private const int GET_SINEWAVE_STARTANG			=3561;	
		private const int GET_SINEWAVE_CURRENTANGLE		=3562;	

		/// <summary>
		/// RESET_SINEWAVE is sent with a value of 0. ONCOMPLETION gets 0 to 3, one value per
		/// action, as with the circle.
		/// </summary>
		private const int RESET_SINEWAVE				=3563;	
		private const int SET_SINEWAVE_ONCOMPLETION		=3564;	

		/// <summary>
		/// Codes for the simple ellipse movement. The angular-velocity action and expression both
		/// use the ANGSPEED codes.
		/// </summary>
		private const int SET_SIMPLEELLIPSE_CENTRE_X	=3645;	
		private const int SET_SIMPLEELLIPSE_CENTRE_Y	=3646;	
		private const int SET_SIMPLEELLIPSE_RADIUS_X	=3647;	
		private const int SET_SIMPLEELLIPSE_RADIUS_Y	=3648;	
		private const int SET_SIMPLEELLIPSE_ANGSPEED	=3649;	
		private const int SET_SIMPLEELLIPSE_CURRENTANGLE=3650;	
		private const int SET_SIMPLEELLIPSE_OFFSETANGLE	=3651;	

		/// <summary>
		/// Read codes for the simple ellipse movement, returned as truncated ints.
		/// </summary>
		private const int GET_SIMPLEELLIPSE_CENTRE_X	=3652;	
		private const int GET_SIMPLEELLIPSE_CENTRE_Y	=3653;	
		private const int GET_SIMPLEELLIPSE_RADIUS_X	=3654;	
		private const int GET_SIMPLEELLIPSE_RADIUS_Y	=3655;	
		private const int GET_SIMPLEELLIPSE_ANGSPEED	=3656;	
		private const int GET_SIMPLEELLIPSE_CURRENTANGLE=3657;	
		private const int GET_SIMPLEELLIPSE_OFFSETANGLE	=3658;	

		/// <summary>
		/// Codes for the invaders movement, each sent with one integer from the action.
		/// </summary>
		private const int SET_INVADERS_SPEED			=3745;	
		private const int SET_INVADERS_STEPX			=3746;	
		private const int SET_INVADERS_STEPY			=3747;	
		private const int SET_INVADERS_LEFTBORDER		=3748;	
		private const int SET_INVADERS_RIGHTBORDER		=3749;	

		/// <summary>
		/// Read codes for the invaders movement, returned as truncated ints.
		/// </summary>
		private const int GET_INVADERS_SPEED			=3750;	
		private const int GET_INVADERS_STEPX			=3751;	
		private const int GET_INVADERS_STEPY			=3752;	
		private const int GET_INVADERS_LEFTBORDER		=3753;	
		private const int GET_INVADERS_RIGHTBORDER	    =3754;	

		/// <summary>
		/// Codes for the movement named by DLL_VECTOR. AddDistX/Y and AddSpeedX/Y receive integer
		/// components that the actions compute from an angle and a length.
		/// </summary>
		private const int SET_Projectile_X					=3845;	
		private const int SET_Projectile_Y					=3846;	
		private const int SET_Projectile_XY					=3847;	
		private const int SET_Projectile_AddDistX			=3848;	
		private const int SET_Projectile_AddDistY			=3849;	
		private const int SET_Projectile_Dir				=3850;	
		private const int SET_Projectile_RotateTowardsAngle	=3851;	
		private const int SET_Projectile_RotateTowardsPoint	=3852;	
		private const int SET_Projectile_RotateTowardsObject	=3853;	
		private const int SET_Projectile_Speed				=3854;	
		private const int SET_Projectile_SpeedX				=3855;	
		private const int SET_Projectile_SpeedY				=3856;	
		private const int SET_Projectile_AddSpeedX			=3857;	
		private const int SET_Projectile_AddSpeedY			=3858;	
		private const int SET_Projectile_MinSpeed			=3859;	
		private const int SET_Projectile_MaxSpeed			=3860;	
		private const int SET_Projectile_Gravity			=3861;	
		private const int SET_Projectile_GravityDir			=3862;	
		private const int SET_Projectile_BounceCoeff		=3863;	
		private const int SET_Projectile_ForceBounce		=3864;	

		/// <summary>
		/// Read codes for the vector movement. Expressions return these as doubles without
		/// truncation. The move, direction and rotate actions also read X, Y and Dir through them
		/// to compute angles from the movement's own position.
		/// </summary>
		private const int GET_Projectile_X					=3865;	
		private const int GET_Projectile_Y					=3866;	
		private const int GET_Projectile_Dir				=3867;	
		private const int GET_Projectile_Speed				=3868;	
		private const int GET_Projectile_SpeedX				=3869;	
		private const int GET_Projectile_SpeedY				=3870;	
		private const int GET_Projectile_MinSpeed			=3871;	
		private const int GET_Projectile_MaxSpeed			=3872;	
		private const int GET_Projectile_Gravity			=3873;	
		private const int GET_Projectile_GravityDir			=3874;	
		private const int GET_Projectile_BounceCoef			=3875;	

		/// <summary>
		/// Presentation codes. Each one is sent with a value of 0 by its own action.
		/// </summary>
		private const int SET_PRESENTATION_Next			=3945;	
		private const int SET_PRESENTATION_Prev			=3946;	
		private const int SET_PRESENTATION_ToStart		=3947;	
		private const int SET_PRESENTATION_ToEnd		=3948;	

		/// <summary>
		/// Read codes for the presentation movement, used with the object returned by findObject.
		/// </summary>
		private const int GET_PRESENTATION_Index		=3949;	
		private const int GET_PRESENTATION_LastIndex	=3950;	

		/// <summary>
		/// Spaceship codes lie in 0 to 14 instead of a high range. Setters use 0 to 6, the three
		/// apply actions use 7 to 9 with a value of 0, and the getters use 10 to 14.
		/// </summary>
		private const int SPACE_SETPOWER				=0;		
		private const int SPACE_SETSPEED				=1;
		private const int SPACE_SETDIR					=2;
		private const int SPACE_SETDEC					=3;
		private const int SPACE_SETROTSPEED				=4;
		private const int SPACE_SETGRAVITY				=5;
		private const int SPACE_SETGRAVITYDIR			=6;
		private const int SPACE_APPLYREACTOR			=7;
		private const int SPACE_APPLYROTATERIGHT		=8;
		private const int SPACE_APPLYROTATELEFT			=9;
		private const int SPACE_GETGRAVITY				=10;	
		private const int SPACE_GETGRAVITYDIR			=11;	
		private const int SPACE_GETDECELERATION			=12;
		private const int SPACE_GETROTATIONSPEED		=13;
		private const int SPACE_GETTHRUSTPOWER			=14;	

		/// <summary>
		/// Drag-and-drop codes. Method gets 0 to 4 from five actions, the on and off flags get 1 or
		/// 0, and area and grid values are passed as integers.
		/// </summary>
		private const int SET_DragDrop_Method	=4145;
		private const int SET_DragDrop_IsLimited	=4146;
		private const int SET_DragDrop_DropOutsideArea	=4147;
		private const int SET_DragDrop_ForceWithinLimits	=4148;
		private const int SET_DragDrop_AreaX	=4149;
		private const int SET_DragDrop_AreaY	=4150;
		private const int SET_DragDrop_AreaW	=4151;
		private const int SET_DragDrop_AreaH	=4152;
		private const int SET_DragDrop_SnapToGrid	=4153;
		private const int SET_DragDrop_GridX	=4154;
		private const int SET_DragDrop_GridY	=4155;
		private const int SET_DragDrop_GridW	=4156;
		private const int SET_DragDrop_GridH	=4157;
		/// <summary>
		/// Read codes for drag-and-drop, returned as truncated ints.
		/// </summary>
		private const int GET_DragDrop_AreaX		=4158;
		private const int GET_DragDrop_AreaY		=4159;
		private const int GET_DragDrop_AreaW		=4160;
		private const int GET_DragDrop_AreaH		=4161;
		private const int GET_DragDrop_GridX		=4162;
		private const int GET_DragDrop_GridY		=4163;
		private const int GET_DragDrop_GridW		=4164;
		private const int GET_DragDrop_GridH		=4165;

		/// <summary>
		/// Module names compared, ignoring case, with moduleName of the object's current movement
		/// definition. Each action and expression family filters by one of them.
		/// </summary>
		private const string DLL_CIRCULAR			="clickteam-circular";
		private const string DLL_INVADERS			="clickteam-invaders";
		private const string DLL_PRESENTATION		="clickteam-presentation";
		private const string DLL_REGPOLYGON			="clickteam-regpolygon";
		private const string DLL_SIMPLE_ELLIPSE		="clickteam-simple_ellipse";
		private const string DLL_SINEWAVE			="clickteam-sinewave";
		private const string DLL_VECTOR				="clickteam-vector";
		private const string DLL_SPACESHIP			="spaceship";
		private const string DLL_DRAGDROP			="clickteam-dragdrop";

		/// <summary>
		/// Multiplying degrees by this gives radians, as in the angle-based projectile actions.
		/// </summary>
		private const double ToRadians				=0.017453292519943295;	
		/// <summary>
		/// Multiplying radians by this gives degrees, after any Atan2 result has been shifted into
		/// the positive range.
		/// </summary>
		private const double ToDegrees				=57.29577951308232;		

		/// <summary>
		/// Bit tested in hoOEFlags. An object without it is never selected, counted or found by the
		/// helpers below.
		/// </summary>
		private const int OEFLAG_MOVEMENTS			=0x0010;
		/// <summary>
		/// Value of roc.rcMovementType that must hold before the code casts a movement definition
		/// to CMoveDefExtension.
		/// </summary>
		private const int MOVETYPE_EXTENSION			=14;

		/// <summary>
		/// Selection shared by every action and by every expression whose fixed-value parameter is
		/// 0. Only the two set-object actions assign it, and only when the object passes the flag
		/// and movement-type checks. getCurrentObject sets it back to null when the object is no
		/// longer among the objects it walks.
		/// </summary>
		private CObject currentObject;

		/// <summary>
		/// Returns 0, so the extension offers actions and expressions only.
		/// </summary>
		public override int getNumberOfConditions()
		{
			return 0;
		}


		/// <summary>
		/// Maps the runtime's action index to a handler. Indices outside 0 to 108 fall through and
		/// do nothing. The case numbers are the indices the runtime sends, so reordering them
		/// changes which action an index runs.
		/// </summary>
		public override void action(int num, CActExtension act)
		{
			switch(num)
			{
				// Indices 0 to 11 act on the circular movement.
				case 0:
					Action_SET_CIRCLE_CENTRE_X(act);
					break;

				case 1:
					Action_SET_CIRCLE_CENTRE_Y(act);
					break;

				case 2:
					Action_SET_CIRCLE_ANGSPEED(act);
					break;

				case 3:
					Action_SET_CIRCLE_CURRENTANGLE(act);
					break;

				case 4:
					Action_SET_CIRCLE_RADIUS(act);
					break;

				case 5:
					Action_SET_CIRCLE_SPIRALVEL(act);
					break;

				case 6:
					Action_SET_CIRCLE_MINRADIUS(act);
					break;

				case 7:
					Action_SET_CIRCLE_MAXRADIUS(act);
					break;

				// Indices 8 to 11 all send the completion code and differ only in the constant
				// mode they pass, 0 to 3.
				case 8:
					Action_SET_CIRCLE_ONEND1(act);
					break;

				case 9:
					Action_SET_CIRCLE_ONEND2(act);
					break;

				case 10:
					Action_SET_CIRCLE_ONEND3(act);
					break;

				case 11:
					Action_SET_CIRCLE_ONEND4(act);
					break;

				// Indices 12 to 17 act on the regular polygon movement.
				case 12:
					Action_SET_REGPOLY_CENTRE_X(act);
					break;

				case 13:
					Action_SET_REGPOLY_CENTRE_Y(act);
					break;

				case 14:
					Action_SET_REGPOLY_NUMSIDES(act);
					break;

				case 15:
					Action_SET_REGPOLY_RADIUS(act);
					break;

				case 16:
					Action_SET_REGPOLY_ROTATION_ANGLE(act);
					break;

				case 17:
					Action_SET_REGPOLY_VELOCITY(act);
					break;

				// Indices 18 to 31 act on the sine wave movement, including reset and four
				// completion modes.
				case 18:
					Action_SET_SINEWAVE_SPEED(act);
					break;

				case 19:
					Action_SET_SINEWAVE_STARTX(act);
					break;

				case 20:
					Action_SET_SINEWAVE_STARTY(act);
					break;

				case 21:
					Action_SET_SINEWAVE_FINALX(act);
					break;

				case 22:
					Action_SET_SINEWAVE_FINALY(act);
					break;

				case 23:
					Action_SET_SINEWAVE_AMPLITUDE(act);
					break;

				case 24:
					Action_SET_SINEWAVE_ANGVEL(act);
					break;

				case 25:
					Action_SET_SINEWAVE_STARTANG(act);
					break;

				case 26:
					Action_SET_SINEWAVE_CURRENTANGLE(act);
					break;

				case 27:
					Action_RESET_SINEWAVE(act);
					break;

				case 28:
					Action_SET_SINEWAVE_ONEND1(act);
					break;

				case 29:
					Action_SET_SINEWAVE_ONEND2(act);
					break;

				case 30:
					Action_SET_SINEWAVE_ONEND3(act);
					break;

				case 31:
					Action_SET_SINEWAVE_ONEND4(act);
					break;

				// Indices 32 to 38 act on the simple ellipse movement.
				case 32:
					Action_SET_SIMPLEELLIPSE_CENTRE_X(act);
					break;

				case 33:
					Action_SET_SIMPLEELLIPSE_CENTRE_Y(act);
					break;

				case 34:
					Action_SET_SIMPLEELLIPSE_RADIUS_X(act);
					break;

				case 35:
					Action_SET_SIMPLEELLIPSE_RADIUS_Y(act);
					break;

				case 36:
					Action_SET_SIMPLEELLIPSE_ANGVEL(act);
					break;

				case 37:
					Action_SET_SIMPLEELLIPSE_CURRENTANGLE(act);
					break;

				case 38:
					Action_SET_SIMPLEELLIPSE_OFFSETANGLE(act);
					break;

				// Indices 39 to 43 act on the invaders movement.
				case 39:
					Action_SET_INVADERS_SPEED(act);
					break;

				case 40:
					Action_SET_INVADERS_STEPX(act);
					break;

				case 41:
					Action_SET_INVADERS_STEPY(act);
					break;

				case 42:
					Action_SET_INVADERS_LEFTBORDER(act);
					break;

				case 43:
					Action_SET_INVADERS_RIGHTBORDER(act);
					break;

				// Indices 44 to 69 act on the vector movement. Several of them compute an angle or
				// vector here before sending plain codes.
				case 44:
					Action_SET_Projectile_X(act);
					break;

				case 45:
					Action_SET_Projectile_Y(act);
					break;

				case 46:
					Action_SET_Projectile_XY(act);
					break;

				case 47:
					Action_SET_Projectile_MoveTowardsAngle(act);
					break;

				case 48:
					Action_SET_Projectile_MoveTowardsPoint(act);
					break;

				case 49:
					Action_SET_Projectile_MoveTowardsObject(act);
					break;

				case 50:
					Action_SET_Projectile_Dir(act);
					break;

				case 51:
					Action_SET_Projectile_DirToPoint(act);
					break;

				case 52:
					Action_SET_Projectile_DirToObject(act);
					break;

				case 53:
					Action_SET_Projectile_RotateTowardsAngle(act);
					break;

				case 54:
					Action_SET_Projectile_RotateTowardsPoint(act);
					break;

				case 55:
					Action_SET_Projectile_RotateTowardsObject(act);
					break;

				case 56:
					Action_SET_Projectile_Speed(act);
					break;

				case 57:
					Action_SET_Projectile_SpeedX(act);
					break;

				case 58:
					Action_SET_Projectile_SpeedY(act);
					break;

				case 59:
					Action_SET_Projectile_AddDirSpeedTowardsAngle(act);
					break;

				case 60:
					Action_SET_Projectile_AddDirSpeedTowardsPoint(act);
					break;

				case 61:
					Action_SET_Projectile_AddDirSpeedTowardsObject(act);
					break;

				case 62:
					Action_SET_Projectile_MinSpeed(act);
					break;

				case 63:
					Action_SET_Projectile_MaxSpeed(act);
					break;

				case 64:
					Action_SET_Projectile_Gravity(act);
					break;

				case 65:
					Action_SET_Projectile_GravityDir(act);
					break;

				case 66:
					Action_SET_Projectile_GravityDirToPoint(act);
					break;

				case 67:
					Action_SET_Projectile_GravityDirToObject(act);
					break;

				case 68:
					Action_SET_Projectile_BounceCoeff(act);
					break;

				case 69:
					Action_SET_Projectile_ForceBounce(act);
					break;

				// Indices 70 to 73 step the presentation movement of the selected object.
				case 70:
					Action_SET_PRESENTATION_Next(act);
					break;

				case 71:
					Action_SET_PRESENTATION_Prev(act);
					break;

				case 72:
					Action_SET_PRESENTATION_ToStart(act);
					break;

				case 73:
					Action_SET_PRESENTATION_ToEnd(act);
					break;

				// Indices 74 and 75 change the selection that every other case here acts on, so
				// events normally run one of them first.
				case 74:
					Action_SetObject_Object(act);
					break;

				case 75:
					Action_SetObject_FixedValue(act);
					break;

				// Indices 76 to 85 act on the spaceship movement.
				case 76:
					Action_SetPower(act);
					break;

				case 77:
					Action_SetSpeed(act);
					break;

				case 78:
					Action_SetDir(act);
					break;

				case 79:
					Action_SetDec(act);
					break;

				case 80:
					Action_SetRotSpeed(act);
					break;

				case 81:
					Action_SetGravity(act);
					break;

				case 82:
					Action_SetGravityDir(act);
					break;

				case 83:
					Action_ApplyReactor(act);
					break;

				case 84:
					Action_ApplyRotateRight(act);
					break;

				case 85:
					Action_ApplyRotateLeft(act);
					break;

				// Indices 86 to 108 act on the drag-and-drop movement.
				case 86:
					Action_DragDrop_Method1(act);
					break;

				case 87:
					Action_DragDrop_Method2(act);
					break;

				case 88:
					Action_DragDrop_Method3(act);
					break;

				case 89:
					Action_DragDrop_Method4(act);
					break;

				case 90:
					Action_DragDrop_Method5(act);
					break;

				case 91:
					Action_DragDrop_IsLimited(act);
					break;

				case 92:
					Action_DragDrop_IsLimitedOff(act);
					break;

				case 93:
					Action_DragDrop_DropOutsideArea(act);
					break;

				case 94:
					Action_DragDrop_DropOutsideAreaOff(act);
					break;

				case 95:
					Action_DragDrop_ForceWithinLimits(act);
					break;

				case 96:
					Action_DragDrop_ForceWithinLimitsOff(act);
					break;

				case 97:
					Action_DragDrop_Area(act);
					break;

				case 98:
					Action_DragDrop_AreaX(act);
					break;

				case 99:
					Action_DragDrop_AreaY(act);
					break;

				case 100:
					Action_DragDrop_AreaW(act);
					break;

				case 101:
					Action_DragDrop_AreaH(act);
					break;

				case 102:
					Action_DragDrop_SnapToGrid(act);
					break;

				case 103:
					Action_DragDrop_SnapToGridOff(act);
					break;

				case 104:
					Action_DragDrop_GridOrigin(act);
					break;

				case 105:
					Action_DragDrop_GridX(act);
					break;

				case 106:
					Action_DragDrop_GridY(act);
					break;

				case 107:
					Action_DragDrop_GridW(act);
					break;

				case 108:
					Action_DragDrop_GridH(act);
					break;
			}
		}


		/// <summary>
		/// Confirms the selection still exists by walking every object with ho.getFirstObject and
		/// getNextObject until it meets currentObject. It returns the object only if it has the
		/// movement flag, uses an extension movement and, when dllName is given, matches that
		/// module.
		/// </summary>
		private CObject getCurrentObject(string dllName)
		{
			// With nothing selected, it returns at once without walking the objects.
			if(currentObject == null)
				return null;
			CObject pHo=ho.getFirstObject();
			while(pHo!=null)
			{
				// The identity test and the flag test are combined. A selected object that has
				// lost the flag is never matched, so the walk ends and the selection is cleared.
				if(pHo==currentObject && (pHo.hoOEFlags&OEFLAG_MOVEMENTS)!=0)
				{
					// If the selected object's movement is not an extension, it returns null but
					// leaves the selection in place for later calls.
					if(pHo.roc.rcMovementType==MOVETYPE_EXTENSION)
					{
						// A null dllName accepts any extension movement. The distance and angle
						// expressions use this form.
						if(dllName!=null)
						{
							// rmMvtNum indexes the object's movement list, so the check applies to
							// whichever movement is current, not the first one.
							CMoveDefExtension movDef=(CMoveDefExtension)pHo.hoCommon.ocMovements.moveList[pHo.rom.rmMvtNum];
							// For example, "Clickteam-Circular" matches DLL_CIRCULAR. A mismatch
							// returns null and keeps the selection, so an action for another
							// module fails quietly.
							if(string.Compare(dllName,movDef.moduleName, System.StringComparison.OrdinalIgnoreCase)==0)
								return pHo;
							else
								return null;
						}
						return pHo;
					}
					else
						return null;
				}
				pHo=ho.getNextObject();
			}
			// The object was not found among the live objects, so the selection is dropped. Later
			// calls then return null at the first test.
			currentObject=null;
			return null;
		}

		/// <summary>
		/// Counts objects whose current movement is an extension with the given module name. It
		/// returns 0 when there are none. The count expressions read no parameter and call only
		/// this.
		/// </summary>
		private int enumerateRuntimeObjects(string dllName)
		{
			int counter=0;
			CObject pHo=ho.getFirstObject();
			while(pHo!=null)
			{
				// Both tests run before the cast, so the cast is only applied to movements marked
				// as extensions.
				if((pHo.hoOEFlags&OEFLAG_MOVEMENTS)!=0 && pHo.roc.rcMovementType==MOVETYPE_EXTENSION)
				{
					CMoveDefExtension movDef=(CMoveDefExtension)pHo.hoCommon.ocMovements.moveList[pHo.rom.rmMvtNum];
					if(string.Compare(dllName,movDef.moduleName, System.StringComparison.OrdinalIgnoreCase)==0)
						++counter;
				}
				pHo=ho.getNextObject();
			}
			return counter;
		}

		/// <summary>
		/// Returns the first matching object in the walk order, or null. It ignores currentObject,
		/// so with several matching objects the presentation index expressions read only the first
		/// one.
		/// </summary>
		private CObject findObject(string dllName)
		{
			CObject pHo=ho.getFirstObject();
			while(pHo!=null)
			{
				if((pHo.hoOEFlags&OEFLAG_MOVEMENTS)!=0 && pHo.roc.rcMovementType==MOVETYPE_EXTENSION)
				{
					CMoveDefExtension movDef=(CMoveDefExtension)pHo.hoCommon.ocMovements.moveList[pHo.rom.rmMvtNum];
					if(string.Compare(dllName,movDef.moduleName, System.StringComparison.OrdinalIgnoreCase)==0)
						return pHo;
				}
				pHo=ho.getNextObject();
			}
			return null;
		}

		/// <summary>
		/// Selects the object passed as parameter 0 if it carries the movement flag and uses an
		/// extension movement. The module is not checked here; each action checks it later.
		/// </summary>
		private void Action_SetObject_Object(CActExtension act)
		{
			CObject pHo=act.getParamObject(rh, 0);
			// When the test fails, the earlier selection stays as it was rather than being
			// cleared.
			if((pHo.hoOEFlags&OEFLAG_MOVEMENTS)!=0 && pHo.roc.rcMovementType==MOVETYPE_EXTENSION)
				currentObject=pHo;	
		}

		/// <summary>
		/// Selects an object by the fixed value given as parameter 0, under the same flag and
		/// movement-type rules as the object form.
		/// </summary>
		private void Action_SetObject_FixedValue(CActExtension act)
		{
			int fixedValue=act.getParamExpression(rh, 0);
			// getObjectFromFixed's result is tested for null before any field is read, so an
			// unknown fixed value leaves the selection unchanged.
			CObject pHo = ho.getObjectFromFixed(fixedValue);
			if(pHo!=null && (pHo.hoOEFlags&OEFLAG_MOVEMENTS)!=0 && pHo.roc.rcMovementType==MOVETYPE_EXTENSION)
				currentObject=pHo;
		}

		/// <summary>
		/// This is the pattern for the circle property actions. It looks the selection up for the
		/// circular module and evaluates the parameter only if an object is found. It then sends
		/// the value with the matching code.
		/// </summary>
		private void Action_SET_CIRCLE_CENTRE_X(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_CENTRE_X, x);
			}
		}

		/// <summary>
		/// Same as the X centre, with the Y centre code.
		/// </summary>
		private void Action_SET_CIRCLE_CENTRE_Y(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_CENTRE_Y, y);
			}
		}

		/// <summary>
		/// The angular speed is sent as an int, so the action cannot pass a fractional value.
		/// </summary>
		private void Action_SET_CIRCLE_ANGSPEED(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int angspeed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_ANGSPEED, angspeed);
			}
		}

		/// <summary>
		/// Sets the current angle directly. The value is not wrapped or range-checked here.
		/// </summary>
		private void Action_SET_CIRCLE_CURRENTANGLE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int currentAngle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_CURRENTANGLE, currentAngle);
			}
		}

		/// <summary>
		/// The radius is passed as is. No check is made here against the min and max radius codes.
		/// </summary>
		private void Action_SET_CIRCLE_RADIUS(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int radius = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_RADIUS, radius);
			}
		}

		/// <summary>
		/// Sends the spiral velocity value unchanged. Any effect on the radius over time belongs to
		/// the movement.
		/// </summary>
		private void Action_SET_CIRCLE_SPIRALVEL(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int spiral = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_SPIRALVEL, spiral);
			}
		}

		/// <summary>
		/// Sends the minimum radius. The order relative to the maximum is not enforced here.
		/// </summary>
		private void Action_SET_CIRCLE_MINRADIUS(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int radius = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_MINRADIUS, radius);
			}
		}

		/// <summary>
		/// Sends the maximum radius, under the same rules as the minimum.
		/// </summary>
		private void Action_SET_CIRCLE_MAXRADIUS(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
			{
				int radius = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_CIRCLE_MAXRADIUS, radius);
			}
		}

		/// <summary>
		/// Ignores act and sends completion mode 0. The three actions after it send 1, 2 and 3.
		/// </summary>
		private void Action_SET_CIRCLE_ONEND1(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
				ho.callMovement(pHo, SET_CIRCLE_ONCOMPLETION, 0);
		}

		private void Action_SET_CIRCLE_ONEND2(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
				ho.callMovement(pHo, SET_CIRCLE_ONCOMPLETION, 1);
		}

		private void Action_SET_CIRCLE_ONEND3(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
				ho.callMovement(pHo, SET_CIRCLE_ONCOMPLETION, 2);
		}

		private void Action_SET_CIRCLE_ONEND4(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_CIRCULAR);
			if(pHo != null)
				ho.callMovement(pHo, SET_CIRCLE_ONCOMPLETION, 3);
		}

		/// <summary>
		/// Polygon actions follow the circle pattern, with the polygon module name and the polygon
		/// codes.
		/// </summary>
		private void Action_SET_REGPOLY_CENTRE_X(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_CENTRE_X, x);
			}
		}

		private void Action_SET_REGPOLY_CENTRE_Y(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_CENTRE_Y, y);
			}
		}

		/// <summary>
		/// The number of sides is forwarded without a lower bound, so a value such as 0 or 2
		/// reaches the movement unchanged.
		/// </summary>
		private void Action_SET_REGPOLY_NUMSIDES(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int sides = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_NUMSIDES, sides);
			}
		}

		private void Action_SET_REGPOLY_RADIUS(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int radius = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_RADIUS, radius);
			}
		}

		/// <summary>
		/// Sends the rotation angle as an integer, unwrapped.
		/// </summary>
		private void Action_SET_REGPOLY_ROTATION_ANGLE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int angle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_ROTATION_ANGLE, angle);
			}
		}

		/// <summary>
		/// The velocity is one int, with no separate X and Y parts.
		/// </summary>
		private void Action_SET_REGPOLY_VELOCITY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_REGPOLYGON);
			if(pHo != null)
			{
				int speed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_REGPOLY_VELOCITY, speed);
			}
		}

		/// <summary>
		/// Sine wave actions check the selection against DLL_SINEWAVE. Each one forwards a single
		/// int parameter.
		/// </summary>
		private void Action_SET_SINEWAVE_SPEED(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int speed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_SPEED, speed);
			}
		}

		/// <summary>
		/// Start X and start Y are separate actions, so setting a start point takes two calls.
		/// </summary>
		private void Action_SET_SINEWAVE_STARTX(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_STARTX, x);
			}
		}

		private void Action_SET_SINEWAVE_STARTY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_STARTY, y);
			}
		}

		/// <summary>
		/// Final X and final Y are also set one axis at a time.
		/// </summary>
		private void Action_SET_SINEWAVE_FINALX(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_FINALX, x);
			}
		}

		private void Action_SET_SINEWAVE_FINALY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_FINALY, y);
			}
		}

		/// <summary>
		/// The amplitude is forwarded unchanged, so negative values pass through.
		/// </summary>
		private void Action_SET_SINEWAVE_AMPLITUDE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int amplitude = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_AMPLITUDE, amplitude);
			}
		}

		private void Action_SET_SINEWAVE_ANGVEL(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int angvel = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_ANGVEL, angvel);
			}
		}

		/// <summary>
		/// The start angle and the current angle have separate codes. This one sets the start.
		/// </summary>
		private void Action_SET_SINEWAVE_STARTANG(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int angle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_STARTANG, angle);
			}
		}

		private void Action_SET_SINEWAVE_CURRENTANGLE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
			{
				int angle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SINEWAVE_CURRENTANGLE, angle);
			}
		}

		/// <summary>
		/// Sends the reset code with a value of 0 and reads no parameter.
		/// </summary>
		private void Action_RESET_SINEWAVE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
				ho.callMovement(pHo, RESET_SINEWAVE, 0);
		}

		/// <summary>
		/// Sends completion mode 0 to the sine wave. The following three actions send 1 to 3.
		/// </summary>
		private void Action_SET_SINEWAVE_ONEND1(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
				ho.callMovement(pHo, SET_SINEWAVE_ONCOMPLETION, 0);
		}

		private void Action_SET_SINEWAVE_ONEND2(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
				ho.callMovement(pHo, SET_SINEWAVE_ONCOMPLETION, 1);
		}

		private void Action_SET_SINEWAVE_ONEND3(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
				ho.callMovement(pHo, SET_SINEWAVE_ONCOMPLETION, 2);
		}

		private void Action_SET_SINEWAVE_ONEND4(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SINEWAVE);
			if(pHo != null)
				ho.callMovement(pHo, SET_SINEWAVE_ONCOMPLETION, 3);
		}

		/// <summary>
		/// Simple ellipse actions follow the same lookup-then-read pattern, with the ellipse codes.
		/// </summary>
		private void Action_SET_SIMPLEELLIPSE_CENTRE_X(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_CENTRE_X, x);
			}
		}

		private void Action_SET_SIMPLEELLIPSE_CENTRE_Y(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_CENTRE_Y, y);
			}
		}

		/// <summary>
		/// The X radius and Y radius are sent separately, so a circular path needs both set to the
		/// same value.
		/// </summary>
		private void Action_SET_SIMPLEELLIPSE_RADIUS_X(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_RADIUS_X, x);
			}
		}

		private void Action_SET_SIMPLEELLIPSE_RADIUS_Y(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_RADIUS_Y, y);
			}
		}

		/// <summary>
		/// Named ANGVEL but sends the ANGSPEED code, the same one its read expression uses.
		/// </summary>
		private void Action_SET_SIMPLEELLIPSE_ANGVEL(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int angvel = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_ANGSPEED, angvel);
			}
		}

		private void Action_SET_SIMPLEELLIPSE_CURRENTANGLE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int angle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_CURRENTANGLE, angle);
			}
		}

		/// <summary>
		/// The offset angle has its own code, separate from the current angle.
		/// </summary>
		private void Action_SET_SIMPLEELLIPSE_OFFSETANGLE(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SIMPLE_ELLIPSE);
			if(pHo != null)
			{
				int angle = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_SIMPLEELLIPSE_OFFSETANGLE, angle);
			}
		}
		

		/// <summary>
		/// Invaders actions check the selection against DLL_INVADERS and forward one int each.
		/// </summary>
		private void Action_SET_INVADERS_SPEED(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_INVADERS);
			if(pHo != null)
			{
				int speed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_INVADERS_SPEED, speed);
			}
		}

		/// <summary>
		/// Sends the step along X.
		/// </summary>
		private void Action_SET_INVADERS_STEPX(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_INVADERS);
			if(pHo != null)
			{
				int stepx = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_INVADERS_STEPX, stepx);
			}
		}
		
		/// <summary>
		/// Sends the step along Y.
		/// </summary>
		private void Action_SET_INVADERS_STEPY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_INVADERS);
			if(pHo != null)
			{
				int stepy = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_INVADERS_STEPY, stepy);
			}
		}

		/// <summary>
		/// The left and right borders are independent values. Their order is not checked here.
		/// </summary>
		private void Action_SET_INVADERS_LEFTBORDER(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_INVADERS);
			if(pHo != null)
			{
				int border = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_INVADERS_LEFTBORDER, border);
			}
		}

		private void Action_SET_INVADERS_RIGHTBORDER(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_INVADERS);
			if(pHo != null)
			{
				int border = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_INVADERS_RIGHTBORDER, border);
			}
		}

		/// <summary>
		/// Projectile actions check the selection against DLL_VECTOR before reading any parameter.
		/// </summary>
		private void Action_SET_Projectile_X(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int x = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_X, x);
			}
		}

		private void Action_SET_Projectile_Y(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int y = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_Y, y);
			}
		}

		/// <summary>
		/// Reads both parameters first, then sends X and Y as two separate calls in that order.
		/// Neither call is skipped when the values match the current ones.
		/// </summary>
		private void Action_SET_Projectile_XY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int x=act.getParamExpression(rh, 0);
				int y=act.getParamExpression(rh, 1);
				ho.callMovement(pHo, SET_Projectile_X, x);
				ho.callMovement(pHo, SET_Projectile_Y, y);
			}
		}

		/// <summary>
		/// Moves by a vector of length dist at a given angle, converting degrees to radians and
		/// sending rounded components as additive distances.
		/// </summary>
		private void Action_SET_Projectile_MoveTowardsAngle(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				// The angle parameter is read as an int, so only whole degrees can be given here.
				double angle=act.getParamExpression(rh, 0)*ToRadians;
				int dist=act.getParamExpression(rh, 1);
				// Adding 0.5 and taking the floor rounds to the nearest, negative results too. For
				// example, 2.6 becomes 3 and -2.7 becomes -3. At an angle of 90 and distance 10,
				// the result is x = 0 and y = 10; at 180, x = -10 and y = 0.
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				// X and Y are added in two calls. If dist is negative, both components flip and
				// the object moves the opposite way.
				ho.callMovement(pHo, SET_Projectile_AddDistX, x);
				ho.callMovement(pHo, SET_Projectile_AddDistY, y);
			}
		}
		
		/// <summary>
		/// Like the angle form, but the angle comes from the movement's own position towards a
		/// point given as two doubles, read from parameters 0 and 1. Parameter 2 is the distance.
		/// </summary>
		private void Action_SET_Projectile_MoveTowardsPoint(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				// The own position is read from the movement, not from hoX and hoY.
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=act.getParamExpDouble(rh, 0);
				double Y=act.getParamExpDouble(rh, 1);
				int dist=act.getParamExpression(rh, 2);
				// The Y difference is reversed, so a point above gives a positive angle. From
				// (100,100) towards (100,50), Atan2(50,0) is π/2, giving x = 0 and y = dist.
				// Towards (150,100) the angle is 0, giving x = dist and y = 0.
				double angle=System.Math.Atan2(myY-Y, X-myX);
				// With dist 10 at 45 degrees, 7.07 rounds to 7 on each axis. If the point equals
				// the position, Atan2(0,0) is 0 and the whole distance goes to x.
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				ho.callMovement(pHo, SET_Projectile_AddDistX, x);
				ho.callMovement(pHo, SET_Projectile_AddDistY, y);
			}
		}
		
		/// <summary>
		/// Same as the point form, with the target position taken from the object parameter's hoX
		/// and hoY.
		/// </summary>
		private void Action_SET_Projectile_MoveTowardsObject(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				CObject pObject=act.getParamObject(rh, 0);	
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=pObject.hoX;
				double Y=pObject.hoY;
				// The distance is parameter 1 here, because parameter 0 is the object.
				int dist=act.getParamExpression(rh, 1);
				double angle=System.Math.Atan2(myY-Y, X-myX);
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				ho.callMovement(pHo, SET_Projectile_AddDistX, x);
				ho.callMovement(pHo, SET_Projectile_AddDistY, y);
			}
		}

		/// <summary>
		/// Sets the direction to the parameter as given. It is not wrapped to 0 to 359 here.
		/// </summary>
		private void Action_SET_Projectile_Dir(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int dir=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_Dir, dir);
			}
		}
		
		/// <summary>
		/// Points the movement's direction at a point, using the same Y-up angle as the move
		/// actions, converted to whole degrees.
		/// </summary>
		private void Action_SET_Projectile_DirToPoint(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=act.getParamExpDouble(rh, 0);
				double Y=act.getParamExpDouble(rh, 1);
				double angle=System.Math.Atan2(myY-Y, X-myX);
				// Adding 2π moves Atan2's range of (-π, π] into [0, 2π), so the direction is not
				// negative. For example, -π/2 becomes 3π/2, which gives 270 after conversion.
				if(angle<0)
					angle+=2*System.Math.PI;
				angle*=ToDegrees;
				// The cast truncates, so 269.99 becomes 269.
				ho.callMovement(pHo, SET_Projectile_Dir, (int)angle);
			}
		}
		
		/// <summary>
		/// Same as the point form, aiming at another object's hoX and hoY.
		/// </summary>
		private void Action_SET_Projectile_DirToObject(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				CObject pObject=act.getParamObject(rh, 0);	
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=pObject.hoX;
				double Y=pObject.hoY;
				double angle=System.Math.Atan2(myY-Y, X-myX);
				if(angle<0)
					angle+=2*System.Math.PI;
				angle*=ToDegrees;
				ho.callMovement(pHo, SET_Projectile_Dir, (int)angle);
			}
		}

		/// <summary>
		/// Turns the current direction towards a target angle by at most maxTurn degrees, taking
		/// the shorter way round, and sends the new direction.
		/// </summary>
		private void Action_SET_Projectile_RotateTowardsAngle(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int dir=act.getParamExpression(rh, 0);
				int maxTurn=act.getParamExpression(rh, 1);
				// The C# % keeps the sign, so a negative dir is shifted into [0, 360) as in the
				// point and object versions: -30 becomes 330. A negative maxTurn stays negative.
				double faceDir=dir%360;
				if(faceDir<0)
					faceDir+=360;
				double maxTurnAngle=maxTurn%360;
				double currentDir=ho.callMovement(pHo, GET_Projectile_Dir, 0);
				// dirDelta is the turn in the decreasing direction. With current 10 and target
				// 350, the difference is -340, which becomes 20.
				double dirDelta = currentDir - faceDir;
				if (dirDelta < 0.0)
					dirDelta = dirDelta + 360.0;
				// turnDir is the turn the other way round. In that example it is 340.
				double turnDir=360.0 - dirDelta;
				// The decreasing side is taken when it is shorter or when the two are equal, for
				// example at exactly 180 each way.
				if(dirDelta<=turnDir)
				{
					// With current 10, target 350 and max 5, the result is 5. With max 30, it is
					// 10 - 20 = -10, which is sent as is, unwrapped.
					if(dirDelta < maxTurnAngle)
						currentDir=currentDir-dirDelta;
					else
						currentDir=currentDir-maxTurnAngle;
				}
				else if(turnDir < maxTurnAngle)
					currentDir=currentDir+turnDir;
				else
					currentDir=currentDir+maxTurnAngle;
				// With current 350, target 10 and max 30, the increasing branch gives 370, so the
				// value sent can also exceed 359. A result such as 12.7 truncates to 12.
				ho.callMovement(pHo, SET_Projectile_Dir, (int)currentDir);
			}
		}

		/// <summary>
		/// Rotates towards a point. The target angle comes from the movement's position and
		/// direction and from three double parameters: X, Y and the largest turn.
		/// </summary>
		private void Action_SET_Projectile_RotateTowardsPoint(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				double X=ho.callMovement(pHo, GET_Projectile_X, 0);
				double Y=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double currentDir=ho.callMovement(pHo, GET_Projectile_Dir, 0);
				double toX=act.getParamExpDouble(rh, 0);
				double toY=act.getParamExpDouble(rh, 1);
				// The remainder on a double keeps the fraction and the sign, so 370.5 becomes
				// 10.5.
				double maxTurnAngle=act.getParamExpDouble(rh, 2);
				maxTurnAngle%=360;
				// Converted to degrees before the shift, so the later comparisons all work in
				// degrees, as in the angle version.
				double faceDir=System.Math.Atan2(Y-toY, toX-X)*ToDegrees;
				if(faceDir<0)
					faceDir+=360;
				double dirDelta = currentDir - faceDir;
				if (dirDelta < 0.0)
					dirDelta = dirDelta + 360.0;
				double turnDir=360.0 - dirDelta;
				if(dirDelta<=turnDir)
				{
					if(dirDelta < maxTurnAngle)
						currentDir=currentDir-dirDelta;
					else
						currentDir=currentDir-maxTurnAngle;
				}
				else if(turnDir < maxTurnAngle)
					currentDir=currentDir+turnDir;
				else
					currentDir=currentDir+maxTurnAngle;
				ho.callMovement(pHo, SET_Projectile_Dir, (int)currentDir);
			}
		}

		/// <summary>
		/// Same as the point version, but the target is the object in parameter 0 and the largest
		/// turn is parameter 1.
		/// </summary>
		private void Action_SET_Projectile_RotateTowardsObject(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				CObject pObject=act.getParamObject(rh, 0);	
				double X=ho.callMovement(pHo, GET_Projectile_X, 0);
				double Y=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double currentDir=ho.callMovement(pHo, GET_Projectile_Dir, 0);
				double toX=pObject.hoX;
				double toY=pObject.hoY;
				double maxTurnAngle=act.getParamExpDouble(rh, 1);
				maxTurnAngle%=360;
				double faceDir=System.Math.Atan2(Y-toY, toX-X)*ToDegrees;
				if(faceDir<0)
					faceDir+=360;
				double dirDelta = currentDir - faceDir;
				if (dirDelta < 0.0)
					dirDelta = dirDelta + 360.0;
				double turnDir=360.0 - dirDelta;
				if(dirDelta<=turnDir)
				{
					if(dirDelta < maxTurnAngle)
						currentDir=currentDir-dirDelta;
					else
						currentDir=currentDir-maxTurnAngle;
				}
				else if(turnDir < maxTurnAngle)
					currentDir=currentDir+turnDir;
				else
					currentDir=currentDir+maxTurnAngle;
				ho.callMovement(pHo, SET_Projectile_Dir, (int)currentDir);
			}
		}
		
		/// <summary>
		/// Sends the speed as an int. Minimum and maximum are not applied here.
		/// </summary>
		private void Action_SET_Projectile_Speed(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int speed=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_Speed, speed);
			}
		}

		/// <summary>
		/// Sets only the X part of the speed.
		/// </summary>
		private void Action_SET_Projectile_SpeedX(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int speed=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_SpeedX, speed);
			}
		}
		
		/// <summary>
		/// Sets only the Y part of the speed.
		/// </summary>
		private void Action_SET_Projectile_SpeedY(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int speed=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_SpeedY, speed);
			}
		}

		/// <summary>
		/// Adds a speed vector at an angle. The rounding and Y-up convention are those of the move
		/// actions, but the results go to the AddSpeed codes.
		/// </summary>
		private void Action_SET_Projectile_AddDirSpeedTowardsAngle(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				double angle=act.getParamExpression(rh, 0)*ToRadians;
				int dist=act.getParamExpression(rh, 1);
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				ho.callMovement(pHo, SET_Projectile_AddSpeedX, x);
				ho.callMovement(pHo, SET_Projectile_AddSpeedY, y);
			}
		}
		
		/// <summary>
		/// Adds speed towards a point given in parameters 0 and 1, with parameter 2 as the amount.
		/// </summary>
		private void Action_SET_Projectile_AddDirSpeedTowardsPoint(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=act.getParamExpDouble(rh, 0);
				double Y=act.getParamExpDouble(rh, 1);
				int dist=act.getParamExpression(rh, 2);
				double angle=System.Math.Atan2(myY-Y, X-myX);
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				ho.callMovement(pHo, SET_Projectile_AddSpeedX, x);
				ho.callMovement(pHo, SET_Projectile_AddSpeedY, y);
			}
		}
		
		/// <summary>
		/// Adds speed towards another object's position. The amount is parameter 1.
		/// </summary>
		private void Action_SET_Projectile_AddDirSpeedTowardsObject(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				CObject pObject=act.getParamObject(rh, 0);	
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=pObject.hoX;
				double Y=pObject.hoY;
				int dist=act.getParamExpression(rh, 1);
				double angle=System.Math.Atan2(myY-Y, X-myX);
				int x=(int)System.Math.Floor(dist*System.Math.Cos(angle)+0.5);
				int y=(int)System.Math.Floor(dist*System.Math.Sin(angle)+0.5);
				ho.callMovement(pHo, SET_Projectile_AddSpeedX, x);
				ho.callMovement(pHo, SET_Projectile_AddSpeedY, y);
			}
		}

		/// <summary>
		/// Sends the minimum speed. Whether it stays below the maximum is not checked here.
		/// </summary>
		private void Action_SET_Projectile_MinSpeed(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int speed=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_MinSpeed, speed);
			}
		}
		
		/// <summary>
		/// Sends the maximum speed as is.
		/// </summary>
		private void Action_SET_Projectile_MaxSpeed(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int speed=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_MaxSpeed, speed);
			}
		}

		/// <summary>
		/// Sends the gravity strength. Its direction is set separately.
		/// </summary>
		private void Action_SET_Projectile_Gravity(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int gravity=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_Gravity, gravity);
			}
		}
		
		/// <summary>
		/// Sends the gravity direction in degrees, unwrapped.
		/// </summary>
		private void Action_SET_Projectile_GravityDir(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int dir=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_GravityDir, dir);
			}
		}
		
		/// <summary>
		/// Points gravity at a point, with the same angle steps as the direction-to-point action
		/// but a different code.
		/// </summary>
		private void Action_SET_Projectile_GravityDirToPoint(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=act.getParamExpDouble(rh, 0);
				double Y=act.getParamExpDouble(rh, 1);
				double angle=System.Math.Atan2(myY-Y, X-myX);
				if(angle<0)
					angle+=2*System.Math.PI;
				angle*=ToDegrees;
				ho.callMovement(pHo, SET_Projectile_GravityDir, (int)angle);
			}
		}
		
		/// <summary>
		/// Points gravity at another object's position.
		/// </summary>
		private void Action_SET_Projectile_GravityDirToObject(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				CObject pObject=act.getParamObject(rh, 0);	
				double myX=ho.callMovement(pHo, GET_Projectile_X, 0);
				double myY=ho.callMovement(pHo, GET_Projectile_Y, 0);
				double X=pObject.hoX;
				double Y=pObject.hoY;
				double angle=System.Math.Atan2(myY-Y, X-myX);
				if(angle<0)
					angle+=2*System.Math.PI;
				angle*=ToDegrees;
				ho.callMovement(pHo, SET_Projectile_GravityDir, (int)angle);
			}
		}
		/// <summary>
		/// Sends the bounce coefficient as an integer.
		/// </summary>
		private void Action_SET_Projectile_BounceCoeff(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int coeff=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_BounceCoeff, coeff);
			}
		}
		/// <summary>
		/// Sends a bounce code with the value from parameter 0, passed on unchanged.
		/// </summary>
		private void Action_SET_Projectile_ForceBounce(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_VECTOR);
			if(pHo != null)
			{
				int dir=act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SET_Projectile_ForceBounce, dir);
			}
		}

		/// <summary>
		/// Steps the selected presentation object. The index expressions read from findObject
		/// instead, so with several presentation objects they can report a different object.
		/// </summary>
		private void Action_SET_PRESENTATION_Next(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_PRESENTATION);
			if(pHo != null)
				ho.callMovement(pHo, SET_PRESENTATION_Next, 0);
		}

		private void Action_SET_PRESENTATION_Prev(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_PRESENTATION);
			if(pHo != null)
				ho.callMovement(pHo, SET_PRESENTATION_Prev, 0);
		}

		/// <summary>
		/// Sends the code with 0. No parameter is read.
		/// </summary>
		private void Action_SET_PRESENTATION_ToStart(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_PRESENTATION);
			if(pHo != null)
				ho.callMovement(pHo, SET_PRESENTATION_ToStart, 0);
		}

		private void Action_SET_PRESENTATION_ToEnd(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_PRESENTATION);
			if(pHo != null)
				ho.callMovement(pHo, SET_PRESENTATION_ToEnd, 0);
		}

		/// <summary>
		/// Spaceship actions check the selection against DLL_SPACESHIP and send the low-numbered
		/// codes.
		/// </summary>
		private void Action_SetPower(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int power = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETPOWER, power);
			}
		}

		private void Action_SetSpeed(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int speed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETSPEED, speed);
			}
		}

		/// <summary>
		/// Sends the direction unchanged, without wrapping.
		/// </summary>
		private void Action_SetDir(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int dir = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETDIR, dir);
			}
		}

		/// <summary>
		/// Sets the value behind SPACE_SETDEC, read back through SPACE_GETDECELERATION.
		/// </summary>
		private void Action_SetDec(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int dec = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETDEC, dec);
			}
		}

		private void Action_SetRotSpeed(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int speed = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETROTSPEED, speed);
			}
		}

		private void Action_SetGravity(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int gravity = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETGRAVITY, gravity);
			}
		}

		private void Action_SetGravityDir(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
			{
				int dir = act.getParamExpression(rh, 0);
				ho.callMovement(pHo, SPACE_SETGRAVITYDIR, dir);
			}
		}

		/// <summary>
		/// The three apply actions send their code with 0 and read no parameter.
		/// </summary>
		private void Action_ApplyReactor(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
				ho.callMovement(pHo, SPACE_APPLYREACTOR, 0);
		}

		private void Action_ApplyRotateRight(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
				ho.callMovement(pHo, SPACE_APPLYROTATERIGHT, 0);
		}

		private void Action_ApplyRotateLeft(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_SPACESHIP);
			if(pHo != null)
				ho.callMovement(pHo, SPACE_APPLYROTATELEFT, 0);
		}

		/// <summary>
		/// The five method actions send 0 to 4 to the same code, one value per action.
		/// </summary>
		private void Action_DragDrop_Method1(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_Method, 0);
		}
		private void Action_DragDrop_Method2(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_Method, 1);
		}
		private void Action_DragDrop_Method3(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_Method, 2);
		}
		private void Action_DragDrop_Method4(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_Method, 3);
		}
		private void Action_DragDrop_Method5(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_Method, 4);
		}


		/// <summary>
		/// On and off pairs send 1 and 0 respectively. The limit flag, drop-outside flag,
		/// force-within flag and snap flag all work this way.
		/// </summary>
		private void Action_DragDrop_IsLimited(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_IsLimited, 1);
		}
		private void Action_DragDrop_IsLimitedOff(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_IsLimited, 0);
		}

		private void Action_DragDrop_DropOutsideArea(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_DropOutsideArea, 1);
		}
		private void Action_DragDrop_DropOutsideAreaOff(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_DropOutsideArea, 0);
		}

		private void Action_DragDrop_ForceWithinLimits(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_ForceWithinLimits, 1);
		}
		private void Action_DragDrop_ForceWithinLimitsOff(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_ForceWithinLimits, 0);
		}

		/// <summary>
		/// Converts a zone parameter into an origin plus a size. A zone from (10,20) to (110,70)
		/// sends X 10, Y 20, W 100 and H 50.
		/// </summary>
		private void Action_DragDrop_Area(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			// The zone is read before the selection is checked, so the parameter is evaluated even
			// when nothing is sent.
			PARAM_ZONE zone=act.getParamZone( rh, 0 );
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_AreaX, zone.x1);
				ho.callMovement(pHo, SET_DragDrop_AreaY, zone.y1);
				// If x2 is below x1, the width sent is negative. No reordering is done here.
				ho.callMovement(pHo, SET_DragDrop_AreaW, zone.x2-zone.x1);
				ho.callMovement(pHo, SET_DragDrop_AreaH, zone.y2-zone.y1);
			}
		}

		/// <summary>
		/// Unlike the families above, the drag-and-drop value actions read their parameter before
		/// looking up the object.
		/// </summary>
		private void Action_DragDrop_AreaX(CActExtension act)
		{
			int x = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_AreaX, x);
			}
		}
		private void Action_DragDrop_AreaY(CActExtension act)
		{
			int y = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_AreaY, y);
			}
		}
		private void Action_DragDrop_AreaW(CActExtension act)
		{
			int w = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_AreaW, w);
			}
		}
		private void Action_DragDrop_AreaH(CActExtension act)
		{
			int h = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_AreaH, h);
			}
		}

		/// <summary>
		/// Turns grid snapping on by sending 1.
		/// </summary>
		private void Action_DragDrop_SnapToGrid(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_SnapToGrid, 1);
		}
		private void Action_DragDrop_SnapToGridOff(CActExtension act)
		{
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
				ho.callMovement(pHo, SET_DragDrop_SnapToGrid, 0);
		}

		/// <summary>
		/// Splits one packed integer into a grid origin: the low 16 bits are X and the high 16 bits
		/// are Y.
		/// </summary>
		private void Action_DragDrop_GridOrigin(CActExtension act)
		{
			int xy=act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				// For xy = 20 * 65536 + 16 = 1310736, X is 16 and Y is 20. The mask keeps X in 0
				// to 65535. The arithmetic shift carries the sign, so a negative xy gives a
				// negative Y.
				ho.callMovement(pHo, SET_DragDrop_GridX, xy&0xffff);
				ho.callMovement(pHo, SET_DragDrop_GridY, xy>>16);
			}
		}
		/// <summary>
		/// Sets the grid origin X alone, without packing.
		/// </summary>
		private void Action_DragDrop_GridX(CActExtension act)
		{
			int x = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_GridX, x);
			}
		}
		private void Action_DragDrop_GridY(CActExtension act)
		{
			int y = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_GridY, y);
			}
		}
		/// <summary>
		/// The grid cell width and height are set by separate actions.
		/// </summary>
		private void Action_DragDrop_GridW(CActExtension act)
		{
			int w = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_GridW, w);
			}
		}
		private void Action_DragDrop_GridH(CActExtension act)
		{
			int h = act.getParamExpression(rh, 0);
			CObject pHo = getCurrentObject(DLL_DRAGDROP);
			if(pHo != null)
			{
				ho.callMovement(pHo, SET_DragDrop_GridH, h);
			}
		}


		/// <summary>
		/// Maps the runtime's expression index to a reader and wraps the result in a CValue. Each
		/// reader takes its own parameters from ho.getExpParam in order.
		/// </summary>
		public override CValue expression(int num)
		{
			int value = 0;
			double valueDouble = 0;
			// Decides whether the result is stored as an int or as a double. Only the cases that
			// set it return a fractional value.
			bool isDouble = false;
			switch (num)
			{
				// Indices 0 to 8 read the circular movement. Index 8 is the count and reads no
				// parameter.
				case 0:
					value=Expression_GET_CIRCLE_CENTRE_X();
					break;			

				case 1:
					value=Expression_GET_CIRCLE_CENTRE_Y();
					break;

				case 2:
					value=Expression_GET_CIRCLE_ANGSPEED();
					break;

				case 3:
					value=Expression_GET_CIRCLE_CURRENTANGLE();
					break;

				case 4:
					value=Expression_GET_CIRCLE_RADIUS();
					break;

				case 5:
					value=Expression_GET_CIRCLE_SPIRALVEL();
					break;

				case 6:
					value=Expression_GET_CIRCLE_MINRADIUS();
					break;

				case 7:
					value=Expression_GET_CIRCLE_MAXRADIUS();
					break;

				// The count cases call enumerateRuntimeObjects and ignore the selection.
				case 8:
					value=Expression_GET_CIRCLE_COUNT();
					break;

				// Indices 9 to 15 read the polygon movement, with 15 as the count.
				case 9:
					value=Expression_GET_REGPOLY_CENTRE_X();
					break;			

				case 10:
					value=Expression_GET_REGPOLY_CENTRE_Y();
					break;

				case 11:
					value=Expression_GET_REGPOLY_NUMSIDES();
					break;

				case 12:
					value=Expression_GET_REGPOLY_RADIUS();
					break;

				case 13:
					value=Expression_GET_REGPOLY_ROTATION_ANGLE();
					break;

				case 14:
					value=Expression_GET_REGPOLY_VELOCITY();
					break;

				case 15:
					value=Expression_GET_REGPOLY_COUNT();
					break;
				
				// Indices 16 to 25 read the sine wave movement, with 25 as the count.
				case 16:
					value=Expression_GET_SINEWAVE_SPEED();
					break;

				case 17:
					value=Expression_GET_SINEWAVE_STARTX();
					break;

				case 18:
					value=Expression_GET_SINEWAVE_STARTY();
					break;

				case 19:
					value=Expression_GET_SINEWAVE_FINALX();
					break;

				case 20:
					value=Expression_GET_SINEWAVE_FINALY();
					break;

				case 21:
					value=Expression_GET_SINEWAVE_AMPLITUDE();
					break;

				case 22:
					value=Expression_GET_SINEWAVE_ANGVEL();
					break;

				case 23:
					value=Expression_GET_SINEWAVE_STARTANG();
					break;

				case 24:
					value=Expression_GET_SINEWAVE_CURRENTANGLE();
					break;

				case 25:
					value=Expression_GET_SINEWAVE_COUNT();
					break;

				// Indices 26 to 33 read the simple ellipse movement, with 33 as the count.
				case 26:
					value=Expression_GET_SIMPLEELLIPSE_CENTRE_X();
					break;

				case 27:
					value=Expression_GET_SIMPLEELLIPSE_CENTRE_Y();
					break;

				case 28:
					value=Expression_GET_SIMPLEELLIPSE_RADIUS_X();
					break;

				case 29:
					value=Expression_GET_SIMPLEELLIPSE_RADIUS_Y();
					break;

				case 30:
					value=Expression_GET_SIMPLEELLIPSE_ANGVEL();
					break;

				case 31:
					value=Expression_GET_SIMPLEELLIPSE_CURRENTANGLE();
					break;

				case 32:
					value=Expression_GET_SIMPLEELLIPSE_OFFSETANGLE();
					break;

				case 33:
					value=Expression_GET_SIMPLEELLIPSE_COUNT();
					break;

				// Indices 34 to 39 read the invaders movement, with 39 as the count.
				case 34:
					value=Expression_GET_INVADERS_SPEED();
					break;

				case 35:
					value=Expression_GET_INVADERS_STEPX();
					break;

				case 36:
					value=Expression_GET_INVADERS_STEPY();
					break;

				case 37:
					value=Expression_GET_INVADERS_LEFTBORDER();
					break;

				case 38:
					value=Expression_GET_INVADERS_RIGHTBORDER();
					break;

				case 39:
					value=Expression_GET_INVADERS_COUNT();
					break;

				// Indices 40 to 51 read the vector movement as doubles. The int count at 51 is
				// widened to a double.
				case 40:
					valueDouble=Expression_GET_Projectile_X();
					isDouble=true;
					break;
				case 41:
					valueDouble=Expression_GET_Projectile_Y();
					isDouble=true;
					break;
				case 42:
					valueDouble=Expression_GET_Projectile_Dir();
					isDouble=true;
					break;
				case 43:
					valueDouble=Expression_GET_Projectile_Speed();
					isDouble=true;
					break;
				case 44:
					valueDouble=Expression_GET_Projectile_SpeedX();
					isDouble=true;
					break;
				case 45:
					valueDouble=Expression_GET_Projectile_SpeedY();
					isDouble=true;
					break;
				case 46:
					valueDouble=Expression_GET_Projectile_MinSpeed();
					isDouble=true;
					break;
				case 47:
					valueDouble=Expression_GET_Projectile_MaxSpeed();
					isDouble=true;
					break;
				case 48:
					valueDouble=Expression_GET_Projectile_Gravity();
					isDouble=true;
					break;
				case 49:
					valueDouble=Expression_GET_Projectile_GravityDir();
					isDouble=true;
					break;
				case 50:
					valueDouble=Expression_GET_Projectile_BounceCoef();
					isDouble=true;
					break;
				case 51:
					valueDouble=Expression_GET_Projectile_Count();
					isDouble=true;
					break;

				// Indices 52 to 54 are the presentation index, the last index and the count. They
				// read no parameters.
				case 52:
					value=Expression_GET_PRESENTATION_Index();
					break;

				case 53:
					value=Expression_GET_PRESENTATION_LastIndex();
					break;

				case 54:
					value=Expression_GET_PRESENTATION_Count();
					break;

				// Indices 55 to 58 compute distances and angles here rather than asking a
				// movement.
				case 55:
					valueDouble=Expression_DistObjects();
					isDouble=true;
					break;

				case 56:
					valueDouble=Expression_DistPoints();
					isDouble=true;
					break;

				case 57:
					valueDouble=Expression_AngleObjects();
					isDouble=true;
					break;

				case 58:
					valueDouble=Expression_AnglePoints();
					isDouble=true;
					break;

				// Angle to direction returns an int. Direction to angle returns a double, because
				// a step can be fractional.
				case 59:
					value=Expression_Angle2Dir();
					break;

				case 60:
					valueDouble=Expression_Dir2Angle();
					isDouble=true;
					break;

				// Indices 61 to 66 read the spaceship movement, with 66 as the count.
				case 61:
					value=Expression_SpaceShip_Gravity();
					break;

				case 62:
					value=Expression_SpaceShip_GravityDir();
					break;

				case 63:
					value=Expression_SpaceShip_Deceleration();
					break;

				case 64:
					value=Expression_SpaceShip_RotationSpeed();
					break;

				case 65:
					value=Expression_SpaceShip_ThrustPower();
					break;
				case 66:
					value=Expression_SpaceShip_Count();
					break;

				// Indices 67 to 74 read the drag-and-drop movement.
				case 67:
					value=Expression_DragDrop_AreaX();
					break;
				case 68:
					value=Expression_DragDrop_AreaY();
					break;
				case 69:
					value=Expression_DragDrop_AreaW();
					break;
				case 70:
					value=Expression_DragDrop_AreaH();
					break;
				case 71:
					value=Expression_DragDrop_GridX();
					break;
				case 72:
					value=Expression_DragDrop_GridY();
					break;
				case 73:
					value=Expression_DragDrop_GridW();
					break;
				case 74:
					value=Expression_DragDrop_GridH();
					break;
			}
			// An unknown index leaves value at 0 and isDouble false, so it returns the int 0.
			CValue val=new CValue();
			if(isDouble==false)
				val.forceInt(value);
			else
				val.forceDouble(valueDouble);
			return val;
		}

		/// <summary>
		/// This is the pattern for the reader expressions. A fixed value of 0 means the selection,
		/// filtered by module. Any other value looks the object up directly. It returns 0 when no
		/// object is found.
		/// </summary>
		private int Expression_GET_CIRCLE_CENTRE_X()
		{
			// This reads the expression's only parameter, so the caller must supply the fixed
			// value or 0.
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			// Only the 0 branch checks the module. An object reached by a fixed value is passed to
			// callMovement without the flag, movement-type or module checks.
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_CENTRE_X, 0);
			// The fallback of 0 cannot be told apart from a real reading of 0.
			return 0;
		}

		private int Expression_GET_CIRCLE_CENTRE_Y()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_CENTRE_Y, 0);
			return 0;
		}

		private int Expression_GET_CIRCLE_ANGSPEED()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_ANGSPEED, 0);
			return 0;
		}

		/// <summary>
		/// The current angle is truncated by the int cast, for example 45.8 to 45.
		/// </summary>
		private int Expression_GET_CIRCLE_CURRENTANGLE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_CURRENTANGLE, 0);
			return 0;
		}

		private int Expression_GET_CIRCLE_RADIUS()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_RADIUS, 0);
			return 0;
		}

		private int Expression_GET_CIRCLE_SPIRALVEL()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_SPIRALVEL, 0);
			return 0;
		}

		private int Expression_GET_CIRCLE_MINRADIUS()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_MINRADIUS, 0);
			return 0;
		}

		private int Expression_GET_CIRCLE_MAXRADIUS()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_CIRCULAR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_CIRCLE_MAXRADIUS, 0);
			return 0;
		}

		/// <summary>
		/// Counts objects whose current movement is the circular module. It reads no parameter.
		/// </summary>
		private int Expression_GET_CIRCLE_COUNT()
		{
			return enumerateRuntimeObjects(DLL_CIRCULAR);
		}

		/// <summary>
		/// Polygon readers follow the same fixed-value-or-selection pattern.
		/// </summary>
		private int Expression_GET_REGPOLY_CENTRE_X()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_CENTRE_X, 0);
			return 0;
		}

		private int Expression_GET_REGPOLY_CENTRE_Y()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_CENTRE_Y, 0);
			return 0;
		}

		/// <summary>
		/// The number of sides comes back as an int, 0 when no object is found.
		/// </summary>
		private int Expression_GET_REGPOLY_NUMSIDES()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_NUMSIDES, 0);
			return 0;
		}

		private int Expression_GET_REGPOLY_RADIUS()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_RADIUS, 0);
			return 0;
		}

		private int Expression_GET_REGPOLY_ROTATION_ANGLE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_ROTATION_ANGLE, 0);
			return 0;
		}

		private int Expression_GET_REGPOLY_VELOCITY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_REGPOLYGON);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_REGPOLY_VELOCITY, 0);
			return 0;
		}

		/// <summary>
		/// Counts polygon-movement objects.
		/// </summary>
		private int Expression_GET_REGPOLY_COUNT()
		{
			return enumerateRuntimeObjects(DLL_REGPOLYGON);
		}

		/// <summary>
		/// Sine wave readers follow the same pattern, with the sine wave codes.
		/// </summary>
		private int Expression_GET_SINEWAVE_SPEED()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_SPEED, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_STARTX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_STARTX, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_STARTY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_STARTY, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_FINALX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_FINALX, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_FINALY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_FINALY, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_AMPLITUDE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_AMPLITUDE, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_ANGVEL()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_ANGVEL, 0);
			return 0;
		}

		/// <summary>
		/// The start angle and the current angle are separate readings.
		/// </summary>
		private int Expression_GET_SINEWAVE_STARTANG()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_STARTANG, 0);
			return 0;
		}

		private int Expression_GET_SINEWAVE_CURRENTANGLE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SINEWAVE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SINEWAVE_CURRENTANGLE, 0);
			return 0;
		}

		/// <summary>
		/// Counts sine-wave-movement objects.
		/// </summary>
		private int Expression_GET_SINEWAVE_COUNT()
		{
			return enumerateRuntimeObjects(DLL_SINEWAVE);
		}

		/// <summary>
		/// Ellipse readers follow the same pattern.
		/// </summary>
		private int Expression_GET_SIMPLEELLIPSE_CENTRE_X()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_CENTRE_X, 0);
			return 0;
		}

		private int Expression_GET_SIMPLEELLIPSE_CENTRE_Y()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_CENTRE_Y, 0);
			return 0;
		}

		private int Expression_GET_SIMPLEELLIPSE_RADIUS_X()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_RADIUS_X, 0);
			return 0;
		}

		private int Expression_GET_SIMPLEELLIPSE_RADIUS_Y()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_RADIUS_Y, 0);
			return 0;
		}

		/// <summary>
		/// Reads with the ANGSPEED code, matching the action that sets it.
		/// </summary>
		private int Expression_GET_SIMPLEELLIPSE_ANGVEL()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_ANGSPEED, 0);
			return 0;
		}

		private int Expression_GET_SIMPLEELLIPSE_CURRENTANGLE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_CURRENTANGLE, 0);
			return 0;
		}

		private int Expression_GET_SIMPLEELLIPSE_OFFSETANGLE()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SIMPLE_ELLIPSE);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_SIMPLEELLIPSE_OFFSETANGLE, 0);
			return 0;
		}

		/// <summary>
		/// Counts ellipse-movement objects.
		/// </summary>
		private int Expression_GET_SIMPLEELLIPSE_COUNT()
		{
			return enumerateRuntimeObjects(DLL_SIMPLE_ELLIPSE);
		}

		/// <summary>
		/// Invaders readers follow the same pattern.
		/// </summary>
		private int Expression_GET_INVADERS_SPEED()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_INVADERS);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_INVADERS_SPEED, 0);
			return 0;
		}

		private int Expression_GET_INVADERS_STEPX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_INVADERS);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_INVADERS_STEPX, 0);
			return 0;
		}

		private int Expression_GET_INVADERS_STEPY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_INVADERS);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_INVADERS_STEPY, 0);
			return 0;
		}

		private int Expression_GET_INVADERS_LEFTBORDER()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_INVADERS);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_INVADERS_LEFTBORDER, 0);
			return 0;
		}

		private int Expression_GET_INVADERS_RIGHTBORDER()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_INVADERS);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_INVADERS_RIGHTBORDER, 0);
			return 0;
		}

		/// <summary>
		/// Counts invaders-movement objects.
		/// </summary>
		private int Expression_GET_INVADERS_COUNT()
		{
			return enumerateRuntimeObjects(DLL_INVADERS);
		}

		/// <summary>
		/// Vector readers return callMovement's double without a cast, so fractional positions
		/// survive. With no object found they return 0.
		/// </summary>
		private double Expression_GET_Projectile_X()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_X, 0);
			return 0;
		}

		private double Expression_GET_Projectile_Y()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_Y, 0);
			return 0;
		}

		/// <summary>
		/// The direction is returned as the movement reports it, and may be fractional.
		/// </summary>
		private double Expression_GET_Projectile_Dir()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_Dir, 0);
			return 0;
		}

		private double Expression_GET_Projectile_Speed()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_Speed, 0);
			return 0;
		}

		private double Expression_GET_Projectile_SpeedX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_SpeedX, 0);
			return 0;
		}
		
		private double Expression_GET_Projectile_SpeedY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_SpeedY, 0);
			return 0;
		}

		private double Expression_GET_Projectile_MinSpeed()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_MinSpeed, 0);
			return 0;
		}

		private double Expression_GET_Projectile_MaxSpeed()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_MaxSpeed, 0);
			return 0;
		}

		private double Expression_GET_Projectile_Gravity()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_Gravity, 0);
			return 0;
		}
		
		private double Expression_GET_Projectile_GravityDir()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_GravityDir, 0);
			return 0;
		}

		private double Expression_GET_Projectile_BounceCoef()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_VECTOR);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return ho.callMovement(pHo, GET_Projectile_BounceCoef, 0);
			return 0;
		}

		/// <summary>
		/// Counts vector-movement objects as an int. The dispatcher widens the result to a double.
		/// </summary>
		private int Expression_GET_Projectile_Count()
		{
			return enumerateRuntimeObjects(DLL_VECTOR);
		}		

		/// <summary>
		/// Reads the first presentation object in the walk, not the selection, and takes no
		/// parameter. It returns -1 when no such object exists.
		/// </summary>
		private int Expression_GET_PRESENTATION_Index()
		{
			CObject pHo = findObject(DLL_PRESENTATION);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_PRESENTATION_Index, 0);
			return -1;
		}

		/// <summary>
		/// Same lookup as the index, returning the last index or -1.
		/// </summary>
		private int Expression_GET_PRESENTATION_LastIndex()
		{
			CObject pHo = findObject(DLL_PRESENTATION);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_PRESENTATION_LastIndex, 0);
			return -1;
		}

		/// <summary>
		/// Counts presentation-movement objects.
		/// </summary>
		private int Expression_GET_PRESENTATION_Count()
		{
			return enumerateRuntimeObjects(DLL_PRESENTATION);
		}

		/// <summary>
		/// Spaceship readers use the same lookup but return -1, not 0, when no object is found.
		/// </summary>
		private int Expression_SpaceShip_Gravity()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SPACESHIP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo != null)
				return (int)ho.callMovement(pHo, SPACE_GETGRAVITY, 0);
			return -1;
		}

		private int Expression_SpaceShip_GravityDir()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SPACESHIP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo != null)
				return (int)ho.callMovement(pHo, SPACE_GETGRAVITYDIR, 0);
			return -1;
		}

		/// <summary>
		/// Returns the value set through SPACE_SETDEC, truncated to int.
		/// </summary>
		private int Expression_SpaceShip_Deceleration()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SPACESHIP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo != null)
				return (int)ho.callMovement(pHo, SPACE_GETDECELERATION, 0);
			return -1;
		}

		private int Expression_SpaceShip_RotationSpeed()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SPACESHIP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo != null)
				return (int)ho.callMovement(pHo, SPACE_GETROTATIONSPEED, 0);
			return -1;
		}

		/// <summary>
		/// Reads the value set by the set-power action.
		/// </summary>
		private int Expression_SpaceShip_ThrustPower()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_SPACESHIP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo != null)
				return (int)ho.callMovement(pHo, SPACE_GETTHRUSTPOWER, 0);
			return -1;
		}

		/// <summary>
		/// Counts spaceship-movement objects.
		/// </summary>
		private int Expression_SpaceShip_Count()
		{
			return enumerateRuntimeObjects(DLL_SPACESHIP);
		}

		/// <summary>
		/// Euclidean distance between two objects' hoX and hoY. It reads two fixed-value parameters
		/// in order.
		/// </summary>
		private double Expression_DistObjects()
		{
			int objInfo1=ho.getExpParam().getInt();
			int objInfo2=ho.getExpParam().getInt();
			CObject pHo1;
			if(objInfo1==0)
				pHo1=getCurrentObject(null);
			else
				pHo1=ho.getObjectFromFixed(objInfo1);
			CObject pHo2;
			if(objInfo2==0)
				pHo2=getCurrentObject(null);
			else
				pHo2=ho.getObjectFromFixed(objInfo2);
			// -1 marks a missing object. A real distance is never negative.
			if(pHo1 == null || pHo2 == null)
				return -1;
			double x1=pHo1.hoX;
			double y1=pHo1.hoY;
			double x2=pHo2.hoX;
			double y2=pHo2.hoY;
			// Objects at (0,0) and (3,4) give the square root of 9 + 16, which is 5.
			return System.Math.Sqrt(((x1-x2)*(x1-x2))+((y1-y2)*(y1-y2)));
		}

		/// <summary>
		/// Distance between two points given as four doubles, in the order x1, y1, x2, y2.
		/// </summary>
		private double Expression_DistPoints()
		{
			double x1=ho.getExpParam().getDouble();
			double y1=ho.getExpParam().getDouble();
			double x2=ho.getExpParam().getDouble();
			double y2=ho.getExpParam().getDouble();
			// The squares make the order of the points irrelevant, so the two points can be
			// swapped without changing the result.
			return System.Math.Sqrt(((x1-x2)*(x1-x2))+((y1-y2)*(y1-y2)));
		}

		/// <summary>
		/// Angle from the first object to the second, in degrees in [0, 360), with 0 pointing
		/// right and Y pointing up. It returns -1 if either object is missing, and -1 lies outside
		/// the normal range.
		/// </summary>
		private double Expression_AngleObjects()
		{
			int objInfo1=ho.getExpParam().getInt();
			int objInfo2=ho.getExpParam().getInt();
			CObject pHo1;
			if(objInfo1==0)
				pHo1=getCurrentObject(null);
			else
				pHo1=ho.getObjectFromFixed(objInfo1);
			CObject pHo2;
			if(objInfo2==0)
				pHo2=getCurrentObject(null);
			else
				pHo2=ho.getObjectFromFixed(objInfo2);
			if(pHo1 == null || pHo2 == null)
				return -1;
			double x1=pHo1.hoX;
			double y1=pHo1.hoY;
			double x2=pHo2.hoX;
			double y2=pHo2.hoY;
			// Subtracting y2 from y1 reverses the screen Y axis. From (0,0) to (0,-10) the result
			// is Atan2(10,0), which is π/2, or 90 degrees.
			double angle=System.Math.Atan2(y1-y2, x2-x1);
			if(angle<0)
				angle+=2*System.Math.PI;
			angle*=ToDegrees;
			return angle;
		}

		/// <summary>
		/// Same convention with raw points. (0,0) to (10,0) gives 0, and (0,0) to (0,10) gives
		/// 270.
		/// </summary>
		private double Expression_AnglePoints()
		{
			double x1=ho.getExpParam().getDouble();
			double y1=ho.getExpParam().getDouble();
			double x2=ho.getExpParam().getDouble();
			double y2=ho.getExpParam().getDouble();
			// Same computation as for objects, with no missing-object case, so -1 is never
			// returned.
			double angle=System.Math.Atan2(y1-y2, x2-x1);
			if(angle<0)
				angle+=2*System.Math.PI;
			angle*=ToDegrees;
			return angle;
		}

		/// <summary>
		/// Maps degrees to one of 32 directions of 11.25 degrees each. Adding half a step rounds to
		/// the nearest direction: 90 gives 95.625 / 11.25 = 8.5, which becomes 8. 355 gives 32.05,
		/// and % 32 makes that 0. Floor rounds negative angles the same way and they keep their
		/// sign through %: -90 gives -8.
		/// </summary>
		private int Expression_Angle2Dir()
		{
			// The angle parameter is an int, so fractional angles cannot be passed.
			int angle=ho.getExpParam().getInt();
			return (int)(System.Math.Floor((angle+5.625)/11.25)%32);
		}

		/// <summary>
		/// Converts a direction in 0 to 31 back to degrees.
		/// </summary>
		private double Expression_Dir2Angle()
		{
			int dir=ho.getExpParam().getInt();
			// Direction 8 gives 90. Direction 40 wraps to 8 and also gives 90. Direction -8 keeps
			// its sign through the remainder and gives -90.
			return (dir%32)*11.25;
		}

		/// <summary>
		/// Drag-and-drop readers follow the fixed-value-or-selection pattern and return 0 when no
		/// object is found.
		/// </summary>
		private int Expression_DragDrop_AreaX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_AreaX, 0);
			return 0;
		}
		private int Expression_DragDrop_AreaY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_AreaY, 0);
			return 0;
		}
		private int Expression_DragDrop_AreaW()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_AreaW, 0);
			return 0;
		}
		private int Expression_DragDrop_AreaH()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_AreaH, 0);
			return 0;
		}
		/// <summary>
		/// Returns the grid origin X on its own, not the packed form the grid-origin action
		/// accepts.
		/// </summary>
		private int Expression_DragDrop_GridX()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_GridX, 0);
			return 0;
		}
		private int Expression_DragDrop_GridY()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_GridY, 0);
			return 0;
		}
		private int Expression_DragDrop_GridW()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_GridW, 0);
			return 0;
		}
		/// <summary>
		/// The last reader. It returns the grid height under the same rules as the others.
		/// </summary>
		private int Expression_DragDrop_GridH()
		{
			int fixedValue=ho.getExpParam().getInt();
			CObject pHo;
			if(fixedValue==0)
				pHo=getCurrentObject(DLL_DRAGDROP);
			else
				pHo=ho.getObjectFromFixed(fixedValue);
			if(pHo!=null)
				return (int)ho.callMovement(pHo, GET_DragDrop_GridH, 0);
			return 0;
		}
	}
}
