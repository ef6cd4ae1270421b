/*
 * Tests drive the movement controller through its numbered actions and expressions. Each test
 * builds objects on a fresh CExtension frame, selects one by object or by fixed value, then checks
 * which (code, value) calls each object's CMoveExtension received and what the expressions return.
 * The helpers share a pattern: parameters go in first (the expParams queue or the CActExtension),
 * the action or expression runs, then sent compares the recorded calls in order and clears them,
 * so each check covers only the calls since the previous check.
 */
using System.Collections.Generic;
using RuntimeXNA.Actions;
using RuntimeXNA.Expressions;
using RuntimeXNA.Extensions;
using RuntimeXNA.Movements;
using RuntimeXNA.Objects;
using RuntimeXNA.Params;
using Xunit;

namespace MovementController.Tests
{
	/// <summary>
	/// Each test does the runtime's part on the stand-in: a frame of objects, the extension
	/// created with ho and rh, then action(num, act) and expression(num) by their numbers.
	/// </summary>
	public class ControllerTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with an empty frame and
		/// no selection.
		/// </summary>
		private CExtension frame=new CExtension();
		private CRunExtension ext;

		/// <summary>
		/// ho and rh are set before any action or expression, the order CRunExtension expects from
		/// the runtime.
		/// </summary>
		public ControllerTests()
		{
			ext=new CRunclickteam_movement_controller();
			ext.ho=frame;
			ext.rh=new CRun();
		}

		/// <summary>
		/// Adds an object with movements, of extension movement type 14, whose current movement
		/// (the second in its list) is the module named.
		/// </summary>
		private CObject add(int fixedValue, string moduleName, int x=0, int y=0)
		{
			CObject pHo=new CObject { fixedValue=fixedValue, hoOEFlags=0x0010, hoX=x, hoY=y, movement=new CMoveExtension() };
			pHo.roc.rcMovementType=14;
			pHo.hoCommon.ocMovements.moveList=new CMoveDef[] { new CMoveDef(), new CMoveDefExtension { moduleName=moduleName } };
			// The module sits at index 1 with a plain CMoveDef at index 0. A lookup that read
			// entry 0 instead of rmMvtNum would find no module name.
			pHo.rom.rmMvtNum=1;
			frame.objects.Add(pHo);
			return pHo;
		}

		private CActExtension act(int num, params object[] parameters)
		{
			CActExtension a=new CActExtension(parameters);
			ext.action(num, a);
			return a;
		}

		/// <summary>
		/// Evaluates an expression and checks that it read all of its parameters.
		/// </summary>
		private CValue exp(int num, params double[] parameters)
		{
			foreach(double p in parameters)
				frame.expParams.Enqueue(new CValue(p));
			CValue value=ext.expression(num);
			// An expression that reads too few parameters leaves the queue non-empty and fails
			// here. Reading too many makes Queue.Dequeue throw on the empty queue.
			Assert.Empty(frame.expParams);
			return value;
		}

		/// <summary>
		/// Checks the calls the object's movement received since the last check.
		/// </summary>
		private static void sent(CObject pHo, params (int, int)[] calls)
		{
			// The comparison is order-sensitive, so a reordered call also fails.
			Assert.Equal(calls, pHo.movement.calls);
			pHo.movement.calls.Clear();
		}

		/// <summary>
		/// Sends n actions from firstAction, each with the value 100+i, and checks that each
		/// arrives as code firstCode+i.
		/// </summary>
		private void setters(CObject pHo, int firstAction, int firstCode, int n)
		{
			for(int i=0; i<n; i++)
			{
				act(firstAction+i, 100+i);
				sent(pHo, (firstCode+i, 100+i));
			}
		}

		/// <summary>
		/// Sends n actions from firstAction that take no parameter, and checks that each arrives
		/// as (code, i), or as (code+i, 0) with codePerAction.
		/// </summary>
		private void choices(CObject pHo, int firstAction, int code, int n, bool codePerAction=false)
		{
			for(int i=0; i<n; i++)
			{
				act(firstAction+i);
				sent(pHo, codePerAction ? (code+i, 0) : (code, i));
			}
		}

		/// <summary>
		/// Reads n getters from firstExpr with parameter 0, each answered for code firstCode+i.
		/// A fraction in the answers must survive when the getters return doubles.
		/// </summary>
		private void getters(CObject pHo, int firstExpr, int firstCode, int n, bool doubles=false)
		{
			for(int i=0; i<n; i++)
			{
				// The .5 fraction is a marker. Int getters must drop it (200+i), and double
				// getters must keep it.
				pHo.movement.answers[firstCode+i]=200+i+0.5;
				CValue value=exp(firstExpr+i, 0);
				sent(pHo, (firstCode+i, 0));
				if(doubles)
				{
					Assert.Equal(CValue.TYPE_DOUBLE, value.type);
					Assert.Equal(200+i+0.5, value.getDouble());
				}
				else
				{
					Assert.Equal(CValue.TYPE_INT, value.type);
					Assert.Equal(200+i, value.getInt());
				}
			}
		}

		[Fact]
		public void Job01_SetObject_ByObjectAndByFixedValue()
		{
			CObject a=add(1, "clickteam-circular");
			CObject b=add(2, "clickteam-circular");
			// Action 74 selects by object and action 75 by fixed value. Each later action 4 goes
			// only to the object selected at that moment.
			act(74, a);
			act(4, 50);
			act(75, 2);
			act(4, 60);
			sent(a, (3349, 50));
			sent(b, (3349, 60));
		}

		[Fact]
		public void Job02_Circular()
		{
			CObject pHo=add(1, "clickteam-circular");
			add(2, "clickteam-circular");
			add(3, "clickteam-vector");
			act(74, pHo);
			setters(pHo, 0, 3345, 8);
			choices(pHo, 8, 3353, 4);
			getters(pHo, 0, 3354, 8);
			Assert.Equal(2, exp(8).getInt());
		}

		[Fact]
		public void Job03_RegularPolygon()
		{
			CObject pHo=add(1, "clickteam-regpolygon");
			act(74, pHo);
			setters(pHo, 12, 3445, 6);
			getters(pHo, 9, 3451, 6);
			Assert.Equal(1, exp(15).getInt());
		}

		[Fact]
		public void Job04_SineWave()
		{
			CObject pHo=add(1, "clickteam-sinewave");
			act(74, pHo);
			setters(pHo, 18, 3545, 9);
			act(27);
			sent(pHo, (3563, 0));
			choices(pHo, 28, 3564, 4);
			getters(pHo, 16, 3554, 9);
			Assert.Equal(1, exp(25).getInt());
		}

		[Fact]
		public void Job05_SimpleEllipse()
		{
			CObject pHo=add(1, "clickteam-simple_ellipse");
			act(74, pHo);
			setters(pHo, 32, 3645, 7);
			getters(pHo, 26, 3652, 7);
			Assert.Equal(1, exp(33).getInt());
		}

		[Fact]
		public void Job06_Invaders()
		{
			CObject pHo=add(1, "clickteam-invaders");
			act(74, pHo);
			setters(pHo, 39, 3745, 5);
			getters(pHo, 34, 3750, 5);
			Assert.Equal(1, exp(39).getInt());
		}

		[Fact]
		public void Job07_ProjectilePosition()
		{
			CObject pHo=add(1, "clickteam-vector");
			CObject target=add(2, "clickteam-circular", 40, -40);
			act(74, pHo);
			setters(pHo, 44, 3845, 2);
			// Action 46 splits its two values into codes 3845 and 3846.
			act(46, 7, 8);
			sent(pHo, (3845, 7), (3846, 8));
			act(47, 90, 10);
			sent(pHo, (3848, 0), (3849, 10));
			pHo.movement.answers[3865]=10;
			// With 3865 answering 10 and 3866 answering 0, the offset from (10,0) to (40,-40) is
			// 30 across and 40 up (screen y falls). Scaled from length 50 to 10, that gives (6,8).
			act(48, 40.0, -40.0, 10);
			sent(pHo, (3865, 0), (3866, 0), (3848, 6), (3849, 8));
			// The target object at (40,-40), seen from (10,0), is the same direction as before,
			// now scaled to 5: (3,4).
			act(49, target, 5);
			sent(pHo, (3865, 0), (3866, 0), (3848, 3), (3849, 4));
		}

		[Fact]
		public void Job08_ProjectileDirection()
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			act(50, 90);
			sent(pHo, (3850, 90));
			act(51, 10.0, -10.0);
			sent(pHo, (3865, 0), (3866, 0), (3850, 45));
			act(52, add(2, "clickteam-circular", -10, 0));
			sent(pHo, (3865, 0), (3866, 0), (3850, 180));
			act(53, 90, 30);
			// 3867 answers 0, so turning towards 90 by at most 30 gives 30.
			sent(pHo, (3867, 0), (3850, 30));
			act(54, 0.0, -10.0, 30.0);
			sent(pHo, (3865, 0), (3866, 0), (3867, 0), (3850, 30));
			pHo.movement.answers[3867]=100;
			act(55, add(3, "clickteam-circular", 0, 10), 20.0);
			// From 100 towards the target straight below (angle 270), the shorter way is +170, and
			// a step of 20 gives 120.
			sent(pHo, (3865, 0), (3866, 0), (3867, 0), (3850, 120));
		}

		[Fact]
		public void Job09_ProjectileSpeed()
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			setters(pHo, 56, 3854, 3);
			act(59, 0, 10);
			sent(pHo, (3857, 10), (3858, 0));
			// The point (0,-10) lies straight up from (0,0), so the speed of 4 goes entirely into
			// 3858: (0,4).
			act(60, 0.0, -10.0, 4);
			sent(pHo, (3865, 0), (3866, 0), (3857, 0), (3858, 4));
			act(61, add(2, "clickteam-circular", 3, -4), 5);
			sent(pHo, (3865, 0), (3866, 0), (3857, 3), (3858, 4));
			setters(pHo, 62, 3859, 2);
		}

		[Fact]
		public void Job10_ProjectileGravityAndBounce()
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			setters(pHo, 64, 3861, 2);
			act(66, -10.0, 0.0);
			sent(pHo, (3865, 0), (3866, 0), (3862, 180));
			act(67, add(2, "clickteam-circular", 0, -10));
			sent(pHo, (3865, 0), (3866, 0), (3862, 90));
			setters(pHo, 68, 3863, 2);
		}

		[Fact]
		public void Job11_ProjectileReadOuts()
		{
			CObject pHo=add(1, "clickteam-vector");
			add(2, "clickteam-vector");
			act(74, pHo);
			getters(pHo, 40, 3865, 11, true);
			Assert.Equal(2, exp(51).getDouble());
		}

		[Fact]
		public void Job12_Presentation()
		{
			CObject pHo=add(1, "clickteam-presentation");
			act(74, pHo);
			choices(pHo, 70, 3945, 4, true);
			pHo.movement.answers[3949]=2;
			pHo.movement.answers[3950]=5;
			Assert.Equal(2, exp(52).getInt());
			Assert.Equal(5, exp(53).getInt());
			sent(pHo, (3949, 0), (3950, 0));
			Assert.Equal(1, exp(54).getInt());
		}

		[Fact]
		public void Job13_Spaceship()
		{
			CObject pHo=add(1, "spaceship");
			act(74, pHo);
			setters(pHo, 76, 0, 7);
			choices(pHo, 83, 7, 3, true);
			getters(pHo, 61, 10, 5);
			Assert.Equal(1, exp(66).getInt());
		}

		[Fact]
		public void Job14_DragDrop()
		{
			CObject pHo=add(1, "clickteam-dragdrop");
			act(74, pHo);
			choices(pHo, 86, 4145, 5);
			for(int i=0; i<3; i++)
			{
				act(91+2*i);
				act(92+2*i);
				// Each pair of actions switches one code on (1) and then off (0). For example, i=0
				// sends 91 and 92 to code 4146.
				sent(pHo, (4146+i, 1), (4146+i, 0));
			}
			act(97, new PARAM_ZONE { x1=10, y1=20, x2=110, y2=70 });
			// The zone becomes its left and top corner plus its width and height: 110-10=100 and
			// 70-20=50.
			sent(pHo, (4149, 10), (4150, 20), (4151, 100), (4152, 50));
			setters(pHo, 98, 4149, 4);
			act(102);
			act(103);
			sent(pHo, (4153, 1), (4153, 0));
			act(104, 0x00200010);
			// One int is split into its low 16 bits (0x0010=16) and its high 16 bits (0x0020=32).
			sent(pHo, (4154, 16), (4155, 32));
			setters(pHo, 105, 4154, 4);
			getters(pHo, 67, 4158, 8);
		}

		[Fact]
		public void Job15_Distance()
		{
			add(1, "clickteam-circular", 0, 0);
			add(2, "clickteam-vector", 3, 4);
			// Expression 55 takes two fixed values. The objects at (0,0) and (3,4) are 5 apart.
			// Expression 56 takes coordinates directly.
			Assert.Equal(5, exp(55, 1, 2).getDouble());
			Assert.Equal(5, exp(56, 1, 1, 4, 5).getDouble());
		}

		[Fact]
		public void Job16_Angle()
		{
			add(1, "clickteam-circular", 0, 0);
			add(2, "clickteam-vector", 0, -10);
			// Object 2 sits 10 above object 1 in screen terms, so the angle is 90.
			Assert.Equal(90, exp(57, 1, 2).getDouble());
			Assert.Equal(180, exp(58, 0, 0, -10, 0).getDouble());
		}

		[Fact]
		public void Job17_Directions()
		{
			// Angle 90 maps to direction 8, which is 90/11.25. The inverse maps 8 back to 90, and
			// a negative angle keeps its sign.
			Assert.Equal(8, exp(59, 90).getInt());
			Assert.Equal(90, exp(60, 8).getDouble());
			Assert.Equal(-8, exp(59, -90).getInt());
		}

		[Fact]
		public void Selection_Rules()
		{
			CObject pHo=add(1, "clickteam-circular");
			act(4, 50);
			// With nothing selected, the action sends nothing.
			sent(pHo);

			act(74, pHo);
			CObject noFlag=add(2, "clickteam-circular");
			noFlag.hoOEFlags=0;
			CObject otherType=add(3, "clickteam-circular");
			otherType.roc.rcMovementType=1;
			// Selection ignores an object without flag 0x0010, an object whose movement type is
			// not 14, and a fixed value with no object. Each attempt leaves the earlier selection
			// in place.
			act(74, noFlag);
			act(74, otherType);
			act(75, 2);
			act(75, 3);
			act(75, 99);
			act(4, 50);
			sent(pHo, (3349, 50));

			// Action 12 addresses a different module, so the selected circular object receives
			// nothing.
			act(12, 10);
			sent(pHo);
			act(4, 60);
			sent(pHo, (3349, 60));

			frame.objects.Remove(pHo);
			// Once the selected object leaves the frame, the selection does not come back when the
			// object returns.
			act(4, 70);
			frame.objects.Add(pHo);
			act(4, 80);
			sent(pHo);
		}

		[Fact]
		public void GetterParameter_Rules()
		{
			CObject circle=add(1, "clickteam-circular");
			act(74, circle);
			// Parameter 0 means the selected object. A getter for another module answers 0 and
			// sends nothing, while parameter 1 reaches the object with fixed value 1 anyway.
			Assert.Equal(0, exp(9, 0).getInt());
			sent(circle);
			circle.movement.answers[3451]=7;
			Assert.Equal(7, exp(9, 1).getInt());
			sent(circle, (3451, 0));
			Assert.Equal(0, exp(4, 99).getInt());
			// Getter 61 answers -1 for an unknown fixed value and also for a selected object of
			// another module.
			Assert.Equal(-1, exp(61, 99).getInt());
			Assert.Equal(-1, exp(61, 0).getInt());

			Assert.Equal(-1, exp(52).getInt());
			Assert.Equal(-1, exp(53).getInt());
			CObject first=add(2, "clickteam-presentation");
			CObject second=add(3, "clickteam-presentation");
			act(74, second);
			first.movement.answers[3949]=4;
			// Expressions 52 and 53 read the first presentation object in frame order, not the
			// selected one, and answer -1 when there is none.
			Assert.Equal(4, exp(52).getInt());
			sent(first, (3949, 0));
			sent(second);

			add(4, "CLICKTEAM-Circular");
			add(5, "clickteam-circular").hoOEFlags=0;
			add(6, "clickteam-circular").roc.rcMovementType=1;
			// The count matches the module name without regard to case, and skips an object
			// lacking the flag or the movement type. That leaves the first circle and the
			// uppercase one.
			Assert.Equal(2, exp(8).getInt());
		}

		[Fact]
		public void Projectile_RoundsToNearest()
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			// Angle 180 and distance 10 give (-10,0). At 225, the value ±7.07 rounds to -7.
			act(47, 180, 10);
			sent(pHo, (3848, -10), (3849, 0));
			act(59, 225, 10);
			sent(pHo, (3857, -7), (3858, -7));
			act(49, add(2, "clickteam-circular", -30, 40), 10);
			// The offset (-30,40) is 40 down, so the result flips to (-30,-40). Scaled from 50 to
			// 10, that is (-6,-8).
			sent(pHo, (3865, 0), (3866, 0), (3848, -6), (3849, -8));
		}

		[Fact]
		public void Projectile_AnglesBelowTheAxis()
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			act(51, 0.0, 10.0);
			// Angles below the axis come out in the 180 to 360 range rather than negative:
			// straight down is 270.
			sent(pHo, (3865, 0), (3866, 0), (3850, 270));
			act(66, -10.0, 10.0);
			sent(pHo, (3865, 0), (3866, 0), (3862, 225));
			Assert.Equal(315, exp(58, 0, 0, 10, 10).getDouble());
		}

		[Theory]
		[InlineData(350, 10, 5, 355)]
		[InlineData(10, 0, 5, 5)]
		[InlineData(180, 0, 5, 175)]
		[InlineData(10, 8, 5, 8)]
		[InlineData(350, 5, 30, 365)]
		[InlineData(350, -20, 5, 345)]
		public void Projectile_RotateTowards_ShorterWayAtMostTheStep(int current, int target, int step, int result)
		{
			CObject pHo=add(1, "clickteam-vector");
			act(74, pHo);
			pHo.movement.answers[3867]=current;
			act(53, target, step);
			sent(pHo, (3867, 0), (3850, result));
		}

		[Fact]
		public void DragDrop_ParametersReadWithNothingSelected()
		{
			CObject pHo=add(1, "clickteam-dragdrop");
			foreach(int num in new int[] { 98, 99, 100, 101, 104, 105, 106, 107, 108 })
				Assert.Equal(1, act(num, 5).paramsRead);
			Assert.Equal(1, act(97, new PARAM_ZONE()).paramsRead);
			sent(pHo);
		}

		[Fact]
		public void General_Rules()
		{
			CObject vector=add(1, "clickteam-vector", 0, 0);
			add(2, "spaceship", 6, 8);
			Assert.Equal(-1, exp(55, 1, 99).getDouble());
			Assert.Equal(-1, exp(57, 99, 1).getDouble());
			// Fixed value 0 means the selected object, so the result is -1 before a selection and
			// 10 (from (0,0) to (6,8)) after it.
			Assert.Equal(-1, exp(55, 0, 2).getDouble());
			act(74, vector);
			Assert.Equal(10, exp(55, 0, 2).getDouble());
			// The value 355/11.25 is about 31.6 and rounds to 32, which wraps to 0. Direction 33
			// wraps to 1, which gives 11.25.
			Assert.Equal(0, exp(59, 355).getInt());
			Assert.Equal(11.25, exp(60, 33).getDouble());

			Assert.Equal(System.Math.Sqrt(2), exp(56, 0, 0, 1, 1).getDouble());
			// An expression number with no meaning returns a plain int 0.
			CValue none=exp(75);
			Assert.Equal(CValue.TYPE_INT, none.type);
			Assert.Equal(0, none.getInt());
		}
	}
}
