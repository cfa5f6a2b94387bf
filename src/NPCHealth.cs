/*
 * Tracks an NPC's total health, current health and a death flag. Only reduceHealth re-evaluates
 * death, so setCurrentHealth by itself never marks the NPC dead.
 */
using UnityEngine;

public class NPCHealth {
	
	private int totalHealth;
	private int currentHealth;
	
	private bool isDead;
	
	public NPCHealth(int totalHealth){
		this.totalHealth = totalHealth;
		currentHealth = totalHealth;
		isDead = false;
	}
	
	//health functions
	public int getTotalHealth(){
		return totalHealth;
	}
	
	public int getCurrentHealth(){
		return currentHealth;
	}
	
	public void setCurrentHealth(int health){
		currentHealth = health;
	}
	
	public void reduceHealth(int healthDecrement){
		this.currentHealth -= healthDecrement;
		// For example, 10 health hit for 10 reaches 0, which counts as dead.
		isDead = checkDeathStatus();
	}
	
	//Death status
	public bool getDeathStatus(){
		return isDead;
	}
	
	private bool checkDeathStatus(){
		if(currentHealth<=0){
			return true;
		}
		return false;
	}
}
